using System.Reflection;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// T variant that keeps only the wall haunch; the top flange haunch is always passed to the
    /// base as zero.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public class ShapeT2 : ShapeTBase
    {
        public ShapeT2()
        { }

        /// <summary>
        /// Zeroes the haunch this variant does not use, so that no value is left over from the base
        /// initialization.
        /// </summary>
        public ShapeT2(bool initialize)
            : base(initialize)
        {
            // if the instance is supposed to be uninitialized then we also do not want any member values 
            // to be set accidentaly because of our bogus initialization set so we make sure they are zero
            this.TopFlangeHaunch = 0;
        }

        public ShapeT2(double b, double h, double hf, double bw, double bwh1)
            : base(b, h, hf, bw, 0, bwh1)
        {
        }

        protected override FormType GetFormType()
        {
            return FormType.MassiveT2;
        }

    }
}
