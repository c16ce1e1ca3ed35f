using System.Reflection;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Defines a T shape
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public class ShapeT : ShapeTBase
    {
        /// <summary>
        /// Creates a ShapeT
        /// </summary>
        public ShapeT()
        {
        }

        /// <summary>
        /// Creates a ShapeT
        /// </summary>
        /// <param name="initialize">Flag if values must be initialized so the instance won't have any dimensions, etc.</param>
        public ShapeT(bool initialize)
            : base(initialize)
        {
            // if the instance is supposed to be uninitialized then we also do not want any member values 
            // to be set accidentaly because of our bogus initialization set so we make sure they are zero
            this.TopFlangeHaunch = this.WallHaunch = 0;
        }

        /// <summary>
        /// Creates a ShapeT
        /// </summary>
        /// <param name="b">Width</param>
        /// <param name="h">Height</param>
        /// <param name="hf">Flange height width</param>
        /// <param name="bw">Width wall width</param>
        public ShapeT(double b, double h, double hf, double bw)
            : base(b, h, hf, bw, 0, 0)
        {
        }

        /// <summary>
        /// Tells callers which section type this is; here the base T with both haunches set to
        /// zero.
        /// </summary>
        protected override FormType GetFormType()
        {
            return FormType.MassiveT;
        }
    }
}
