/*
 * Holds one serializable load case record: its identity, flags and a list of internal force codes,
 * plus a non-null default and a field-by-field copy between two instances.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SyneLin.Common;

namespace SyneLin.UserDefinedForces.Service.Data
{
    [DataContract]
    [WsDataRecord]
    public class LoadCaseData
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool Used { get; set; }
        [DataMember]
        public bool RelativePositions { get; set; }
        [DataMember]
        public bool OnWholeElement { get; set; }
        [DataMember]
        public bool ActionReplace { get; set; }
        [DataMember]
        public List<int> InternalForces { get; set; }

        /// <summary>
        /// Each access builds a new instance, with InternalForces empty rather than null and every
        /// other member at its type default.
        /// </summary>
        public static LoadCaseData Default => new LoadCaseData()
        {
            InternalForces = new List<int>(),
        };

        /// <summary>
        /// Gives the target its own new list, so later edits to one object's InternalForces never
        /// show in the other; a null source list becomes an empty one.
        /// </summary>
        public static void Copy(LoadCaseData from, LoadCaseData to)
        {
            to.ID = from.ID;
            to.Name = from.Name;
            if (from.InternalForces != null)
                to.InternalForces = new List<int>(from.InternalForces);
            else
                to.InternalForces = new List<int>();
            to.Used = from.Used;
            to.RelativePositions = from.RelativePositions;
            to.OnWholeElement = from.OnWholeElement;
            to.ActionReplace = from.ActionReplace;
        }
    }
}
