using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVENO.Analysis;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// Deflection check by calculation (EC2 7.4.3): the deformations of the member per kind.
    /// </summary>
    [Serializable]
    public class ResSLSDeflectionCheckByCalculationEC2 : ResOneCombiBase, IResSLSDeflectionCheckByCalculationEC2
    {
        public ResSLSDeflectionCheckByCalculationEC2()
        {
            Deformations = new Dictionary<DeformationType, IDeformations>();
        }

        /// <summary>
        /// The deformations per deformation type (not serialized).
        /// </summary>
        [XmlIgnore]
        public IDictionary<DeformationType, IDeformations> Deformations { get; set; }
    }
}
