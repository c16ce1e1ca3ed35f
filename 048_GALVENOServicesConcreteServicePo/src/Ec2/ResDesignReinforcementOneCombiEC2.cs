using GALVENO.Analysis;
using GALVENO.Services.Setup.Concrete.Ec2;
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// Marked serializable, but CodeType and ResSecondOrderEffectEc2 are excluded from XML
    /// serialization, so they are lost in an XML round trip.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Design={CheckValue}, Limit={LimitCheckValue}, Result={Result}")]
    public class ResDesignReinforcementOneCombiEC2 : ResDesignReinforcementOneCombi
    {

        /// <summary>
        /// Creates a design reinforcement result for one combination
        /// </summary>
        public ResDesignReinforcementOneCombiEC2()
            : base(CombinationType.ENVELOPE_COMBI, 28 * 24 * 3600, default(double?))
        {
            // Both constructors set the same reinforcement model, so a result always starts with
            // AddReinfLtoNL whatever the combination or code. Change both together if the default
            // changes.
            ModelTypeTot = ReinfSectModelType.AddReinfLtoNL;
            // The parameterless constructor uses the envelope combination, 28 days as 28 * 24 *
            // 3600 = 2,419,200 seconds, and no check angle.
            CodeType = EC2CodeType.EC2_2004_UK;
        }


        /// <summary>
        /// Creates a design reinforcement result for one combination
        /// </summary>
        /// <param name="combiType">Ultimate or serviceability combination</param>
        /// <param name="codeType">UK or Eurocode specific results</param>
        /// <param name="time">expected time (seconds)</param>
        /// <param name="checkAngle">angle associated with CheckValue. Null = unused, non-null = used with angle search</param>
        public ResDesignReinforcementOneCombiEC2(CombinationType combiType, EC2CodeType codeType, double time, double? checkAngle)
            : base(combiType, time, checkAngle)
        {
            CodeType = codeType;
            ModelTypeTot = ReinfSectModelType.AddReinfLtoNL;
        }



        /// <summary>
        /// Get the code used in the design
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public EC2CodeType CodeType { get; internal set; }

        /// <summary>
        /// Get Eurocode specific results including creep, 2nd order effects and non-linear results
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IResSecondOrderEffectEc2 ResSecondOrderEffectEc2 { get; set; }
    }
}
