/*
 * Stores the outcome of an ultimate-limit-state strain check for one combination: the neutral
 * axis, lever arm, areas, and the concrete and rebar forces. Both constructors set ModelTypeTot to
 * XsecFromGeom. The caller fills the remaining properties, and ResultantForce derives the net
 * force from four of them each time it is read.
 */
using System;
using GALVENO.Results.Checks;
using GALVENO.ServiceTypes;
using System.Diagnostics;
using GALVENO.Common;
using GALVENO.Analysis;
using System.Xml.Serialization;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Results from ULS Response check Eurocode2 with one combination
    /// Strain compatibility
    /// check for each underlying LoadCase
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ULS ResponceECEN Check={CheckValue}, Limit={LimitCheckValue}, Result={Result} Id={Id}")]
    public class ResULSCheckResponseOneCombi : ResOneCombiExtended, IResULSCheckResponseOneCombi
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResULSCheckResponseOneCombi"/> class.
        /// </summary>
        /// <param name="check">The check.</param>
        public ResULSCheckResponseOneCombi(CalculationType check, CombinationType combiType, double time, double? checkAngle, int? phase = null, string extremeName = null) :
            base(check, combiType, time, checkAngle, phase, extremeName)
        {
            this.ModelTypeTot = ReinfSectModelType.XsecFromGeom;
        }

        /// <summary>
        /// XmlSerializer can only create types that have a public parameterless constructor. This
        /// one passes a default CalculationType, combination type LC, time 0 and no check angle to
        /// the base.
        /// </summary>
        public ResULSCheckResponseOneCombi()
            : base((new CalculationType()), CombinationType.LC, 0, null)
        {
            this.ModelTypeTot = ReinfSectModelType.XsecFromGeom;
        }

        public double NeutralAxisDepth { get; set; }

        /// <summary>
        /// XmlIgnore, like on NeutralAxisDepthLimit and Ftot, means this value is lost after an XML
        /// round trip, while NeutralAxisDepth is kept.
        /// </summary>
        [XmlIgnore]
        public double InitialNeutralAxisDepth { get; set; }

        [XmlIgnore]
        public double? NeutralAxisDepthLimit { get; set; }

        public double Depth { get; set; }

        public double LeverArm { get; set; }

        public double ConcreteCompressionArea { get; set; }

        public double Act { get; set; }

        public double RebarCompressionArea { get; set; }

        public double RebarTensionArea { get; set; }

        public double TotalCompressionArea { get; set; }

        public double TotalTensionArea { get; set; }

        public InternalForce ConcreteCompressionForce { get; set; }

        public InternalForce ConcreteTensionForce { get; set; }

        public InternalForce RebarCompressionForce { get; set; }

        public InternalForce RebarTensionForce { get; set; }

        public InternalForce TotalCompressionForce { get; set; }

        public InternalForce TotalTensionForce { get; set; }

        [XmlIgnore]
        public InternalForce ResultantForce
        {
            get
            {
                // The resultant is recomputed on every read by adding the concrete and rebar
                // compression and tension forces to a new InternalForce. The Total* properties are
                // not added, and nothing is stored, which is why it is excluded from XML.
                InternalForce newIntForc = new InternalForce();
                newIntForc += this.ConcreteCompressionForce;
                newIntForc += this.ConcreteTensionForce;
                newIntForc += this.RebarCompressionForce;
                newIntForc += this.RebarTensionForce;
                return newIntForc;
            }
        }


        [XmlIgnore]
        public InternalForce Ftot { get; set; }
    }
}
