/*
 * Describes one load combination. It holds a number and a name, a partial safety factor per load
 * category, a flag for minimum dead load, the limit state and design situation, and whether the
 * case appears in reports. Process runs every one of these properties through the shared XElement
 * helper with the caller's pType.
 */
using Lorvara.TSDCellbeam.Helpers;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Model
{
    public class WBeamLoadCase : WBeamObject
    {
        public int No { get; set; }
        public string Name { get; set; }

        public double SafetyPartialDeadFactor { get; set; }
        public bool UseMinDeadLoad { get; set; }

        public double SafetyPartialLiveFactor { get; set; }

        public double SafetyPartialNormalSnowFactor { get; set; }

        public double SafetyPartialExceptionalSnowFactor { get; set; }

        public double SafetyPartialSuperDeadFactor { get; set; }

        public double SafetyPartialWindUpFactor { get; set; }

        public double SafetyPartialWindDownFactor { get; set; }

        public LorvaraLimitState LimitState { get; set; }
        public LorvaraDesignSituation DesignSituation { get; set; }


        public bool IncludeInReporting { get; set; }

        #region Constructors

        /// <summary>
        /// Only IncludeInReporting gets a non-default start value, true. Every factor starts at 0
        /// and Name at null until they are set.
        /// </summary>
        public WBeamLoadCase()
        {
            Handle = 1012;
            IncludeInReporting = true;
        }
        #endregion
        #region helpers

        internal override void Process(XElement xe, LorvaraProcessType pType)
        {

            // Processes properties in a different order from their declarations: DesignSituation
            // and LimitState come before the factors, and IncludeInReporting comes last.
            xe.Process(this, _ => _.No, pType);
            xe.Process(this, _ => _.Name, pType);
            xe.Process(this, _ => _.DesignSituation, pType);
            xe.Process(this, _ => _.LimitState, pType);
            xe.Process(this, _ => _.SafetyPartialDeadFactor, pType);
            xe.Process(this, _ => _.SafetyPartialLiveFactor, pType);
            xe.Process(this, _ => _.SafetyPartialNormalSnowFactor, pType);
            xe.Process(this, _ => _.SafetyPartialExceptionalSnowFactor, pType);
            xe.Process(this, _ => _.SafetyPartialSuperDeadFactor, pType);
            xe.Process(this, _ => _.SafetyPartialWindUpFactor, pType);
            xe.Process(this, _ => _.SafetyPartialWindDownFactor, pType);
            xe.Process(this, _ => _.UseMinDeadLoad, pType);

            xe.Process(this, _ => _.IncludeInReporting, pType);

        }
        #endregion
    }

}
