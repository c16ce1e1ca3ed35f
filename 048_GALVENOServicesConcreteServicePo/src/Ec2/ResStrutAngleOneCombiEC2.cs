/*
 * Holds the result of one load combination, passing the fixed Cr0411EccentricLoad calculation type
 * and constant to ResOneCombiBase while recording an EC2 code type.
 */
using System;
using System.Xml.Serialization;
using GALVENO.Analysis;
using GALVENO.Results.Checks;
using GALVENO.Services.Setup.Concrete.Ec2;



namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [Serializable]
    public class ResStrutAngleOneCombiEC2 : ResOneCombiBase, IResStrutAngleOneCombiEC2
    {
        #region constructor

        /// <summary>
        /// A public parameterless constructor is what XmlSerializer needs; this one defaults to ULS
        /// and EC2CodeType.None.
        /// </summary>
        public ResStrutAngleOneCombiEC2()
            : base(CalculationType.Cr0411EccentricLoad, CombinationType.ULS, 2.4192e+06, null, null, null)
        {
            this.CodeType = EC2CodeType.None;
        }
        public ResStrutAngleOneCombiEC2(EC2CodeType codeType, CombinationType combinationType)
            : base(CalculationType.Cr0411EccentricLoad, combinationType, 2.4192e+06, null, null, null)
        {
            this.CodeType = codeType;
        }
        /// <summary>
        /// checkAngle goes to the fourth base argument, which the other overloads leave null.
        /// </summary>
        public ResStrutAngleOneCombiEC2(EC2CodeType codeType, CombinationType combinationType, double? checkAngle)
            : base(CalculationType.Cr0411EccentricLoad, combinationType, 2.4192e+06, checkAngle, null, null)
        {
            this.CodeType = codeType;
        }
        #endregion

        #region properties


        /// <summary>
        /// Because it is ignored, a deserialized object keeps None.
        /// </summary>
        [XmlIgnore]
        public EC2CodeType CodeType { get; internal set; }
        /// <summary>
        /// No constructor sets theta, so it starts at 0.
        /// </summary>
        public double theta { get; set; }
        #endregion
    }
}
