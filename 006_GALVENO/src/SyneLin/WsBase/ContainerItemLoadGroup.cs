using System;
using System.Runtime.Serialization;

namespace SyneLin.WsBase
{
    /// <summary>
    /// Partial safety and combination factors of a load group
    /// </summary>
    [Serializable]
    [DataContract]
    public class ContainerItemLoadGroup
    {
        /// <summary>
        /// Factor of an unfavourable permanent load
        /// </summary>
        [DataMember]
        public Double GammaGSup { get; set; }

        /// <summary>
        /// Factor of a favourable permanent load
        /// </summary>
        [DataMember]
        public Double GammaGInf { get; set; }

        /// <summary>
        /// Reduction factor of an unfavourable permanent load
        /// </summary>
        [DataMember]
        public Double Dzeta { get; set; }

        /// <summary>
        /// Factor of a variable load
        /// </summary>
        [DataMember]
        public Double GammaQ { get; set; }

        /// <summary>
        /// Combination factor psi0
        /// </summary>
        [DataMember]
        public Double Psi0 { get; set; }

        /// <summary>
        /// Combination factor psi1
        /// </summary>
        [DataMember]
        public Double Psi1 { get; set; }

        /// <summary>
        /// Combination factor psi2
        /// </summary>
        [DataMember]
        public Double Psi2 { get; set; }
    }
}
