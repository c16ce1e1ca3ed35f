/*
 * A beam record of the connection model, marked for data-contract serialization, that holds
 * identity, a bearing flag, a deactivation flag, a command Guid and library item data. Default and
 * the constructor give an empty record, and Copy moves every field from one existing record into
 * another.
 */
using SyneLin.Common;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using System;
using System.Linq;
using System.Runtime.Serialization;
using GALVENO.WsTypes;
using SyneLin.OpenModel;

namespace ConModeler.ConnectionPlugIn
{
    [Serializable]
    [WsDataRecord]
    [DataContract]
    public class BeamData
    {
        public BeamData()
        {
            Deactive = false;
        }
        
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsBearing { get; set; }

        [DataMember]
        public bool Deactive { get; set; }

        [DataMember]
        public Guid CommandId { get; set; }

        [DataMember]
        public LibItemData Data { get; set; }

        public static BeamData Default
        {
            get
            {
                return new BeamData();
            }
        }

        /// <summary>
        /// Both arguments must be non-null. The target's Data becomes a clone of the source's Data,
        /// or null when the source has none.
        /// </summary>
        public static void Copy(BeamData from, BeamData to)
        {
            to.Id = from.Id;
            to.Name = from.Name;
            to.IsBearing = from.IsBearing;
            to.Deactive = from.Deactive;
            to.CommandId = from.CommandId;
            if (from.Data != null)
                to.Data = from.Data.Clone();
            else
                to.Data = null;
        }
    }
}
