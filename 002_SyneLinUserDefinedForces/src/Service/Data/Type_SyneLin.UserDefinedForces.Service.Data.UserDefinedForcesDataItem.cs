/*
 * Describes one user-defined force entry: the six internal force components at position X on a
 * member, tied to a load case and member by their IDs.
 */
using System.Runtime.Serialization;
using SyneLin.Common;

namespace SyneLin.UserDefinedForces.Service.Data
{
    [DataContract]
    [WsDataRecord]
    public class UserDefinedForcesDataItem
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int LoadCaseID { get; set; }

        [DataMember]
        public int MemberID { get; set; }

        [DataMember]
        public string MemberName { get; set; }

        [DataMember]
        public double X { get; set; }

        [DataMember]
        public double N { get; set; }

        [DataMember]
        public double Vy { get; set; }

        [DataMember]
        public double Vz { get; set; }

        [DataMember]
        public double Mx { get; set; }

        [DataMember]
        public double My { get; set; }

        [DataMember]
        public double Mz { get; set; }
    }
}
