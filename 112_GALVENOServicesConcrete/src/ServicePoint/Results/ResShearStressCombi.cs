/*
 * Holds shear stress results: a joint result with a length and lower and upper forces, and a
 * per-combination result with a plane deformation and a list of joint results. Each constructor
 * passes Calculation, the combination type (ULS when none is given) and the same fixed number to
 * ResOneCombiBase.
 */
using System;
using System.Collections.Generic;

using GALVENO.Results.Checks;
using GALVENO.Common;
using GALVENO.Analysis;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    public class ResShearStressJoint : ResOneCombiBase, IResShearStressJoint
    {
        public ResShearStressJoint() : base(CalculationType.Calculation, CombinationType.ULS, 2.4192e+06, null, null, null)
        {
        }

        public ResShearStressJoint(CombinationType combinationType) : base(CalculationType.Calculation, combinationType, 2.4192e+06, null, null, null)
        {
        }

        public double Length { get; set; }

        public double LowerForce { get; set; }

        public double UpperForce { get; set; }
    }


    [Serializable]
    public class ResShearStressOneCombi : ResOneCombiBase, IResShearStressOneCombi
    {
        public ResShearStressOneCombi() : base(CalculationType.Calculation, CombinationType.ULS, 2.4192e+06, null, null, null)
        {
        }

        public ResShearStressOneCombi(CombinationType combinationType) : base(CalculationType.Calculation, combinationType, 2.4192e+06, null, null, null)
        {
        }


        public PlaneDeformation Plane { get; set; }

        /// <summary>
        /// XmlSerializer skips this list, and no constructor sets it, so after XML deserialization
        /// it is null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IList<IResShearStressJoint> JointResults { get; set; }
    }
}
