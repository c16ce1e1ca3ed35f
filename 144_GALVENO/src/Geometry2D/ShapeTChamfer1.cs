using System.Reflection;

namespace GALVENO.Geometry2D
{
    [Obfuscation(Feature = "renaming")]
    public class ShapeTChamfer1 : ShapeTChamferBase
    {
        public ShapeTChamfer1()
        {
        }

        /// <summary>
        /// Zeroes the haunches this variant does not use, so that no value is left over from the
        /// base initialization.
        /// </summary>
        public ShapeTChamfer1(bool initialize)
            : base(initialize)
        {
            // if the instance is supposed to be uninitialized then we also do not want any member values 
            // to be set accidentaly because of our bogus initialization set so we make sure they are zero
            this.WallHaunch1 = this.TopFlangeHaunch1 = 0;
        }

        public ShapeTChamfer1(double b, double h, double hf, double bw, double hfh2, double bwh1)
            : base(b, h, hf, bw, 0, hfh2, 0, bwh1)
        {
        }

        /// <summary>
        /// Tells callers which section type this is; this variant passes zero for the first top
        /// flange haunch and the first wall haunch.
        /// </summary>
        protected override FormType GetFormType()
        {
            return FormType.MassiveTChamfer1;
        }
    }
}
