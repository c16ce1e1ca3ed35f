using System.Reflection;

namespace GALVENO.Geometry2D
{
    [Obfuscation(Feature = "renaming")]
    public class ShapeTChamfer2 : ShapeTChamferBase
    {
        public ShapeTChamfer2()
        { }

        /// <summary>
        /// Zeroes the first top flange haunch, the only haunch this variant drops, so that no
        /// leftover value remains from the base.
        /// </summary>
        public ShapeTChamfer2(bool initialize)
            : base(initialize)
        {
            // if the instance is supposed to be uninitialized then we also do not want any member values 
            // to be set accidentaly because of our bogus initialization set so we make sure they are zero
            this.TopFlangeHaunch1 = 0;
        }

        public ShapeTChamfer2(double b, double h, double hf, double bw, double hfh2, double bwh1, double bwh2)
            : base(b, h, hf, bw, 0, hfh2, bwh1, bwh2)
        {
        }

        /// <summary>
        /// Tells callers which section type this is; this variant keeps both wall haunches and the
        /// second flange haunch.
        /// </summary>
        protected override FormType GetFormType()
        {
            return FormType.MassiveTChamfer2;
        }
    }
}
