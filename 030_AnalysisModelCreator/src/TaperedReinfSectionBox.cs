/*
 * Wraps a tapered reinforced section together with a fixed interpolation factor, so that reading
 * ReinforcedSection yields the section at that factor.
 */
using GALVENO.Services.Setup;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.NonConformity;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.CrossSection;

namespace AnalysisModelCreator
{
    public class TaperedReinfSectionBox : ReinfSetionBox
    {
        private double myInterpolationFactor;
        private ITaperedReinfSection myReinfSection; 

        public TaperedReinfSectionBox(double interpolationFactor, ITaperedReinfSection reinfSection)
        {
            this.myInterpolationFactor = interpolationFactor;
            this.myReinfSection = reinfSection;
        }

        /// <summary>
        /// The getter computes the section again from the tapered source on every read. A value
        /// given to the setter goes to the base property, but this getter never returns it.
        /// </summary>
        public override IReinforcedSection ReinforcedSection
        {
            get
            {
                return myReinfSection.GetReinfSectionAtPos(myInterpolationFactor, true, null, null, false);
            }
            set
            {
                base.ReinforcedSection = value;
            }
        }

        /// <summary>
        /// Returns the tapered section's own cross-section, whatever the interpolation factor.
        /// </summary>
        public ICrossSection MasterCss
        {
            get { return myReinfSection.CrossSection;}
        }
    }
}
