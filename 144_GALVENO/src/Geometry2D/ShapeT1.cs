using System.Reflection;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Defines a T shape type 1
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public class ShapeT1 : ShapeTBase
    {
        /// <summary>
        /// Creates a ShapeT1
        /// </summary>
        public ShapeT1()
        {
        }

        /// <summary>
        /// Creates a ShapeT1
        /// </summary>
        /// <param name="initialize">Flag if values must be initialized so the instance won't have any dimensions, etc.</param>
        public ShapeT1(bool initialize)
            : base(initialize)
        {
            // if the instance is supposed to be uninitialized then we also do not want any member values 
            // to be set accidentaly because of our bogus initialization set so we make sure they are zero
            this.WallHaunch = 0;
        }

        /// <summary>
        /// Creates a ShapeT1
        /// </summary>
        /// <param name="b">Width</param>
        /// <param name="h">Height</param>
        /// <param name="hf">Height of flange</param>
        /// <param name="bw">Width of wall</param>
        /// <param name="hfh1">Flange haunch length</param>
        public ShapeT1(double b, double h, double hf, double bw, double hfh1)
            : base(b, h, hf, bw, hfh1, 0)
        {
        }

        /// <summary>
        /// Identifies this as the T variant that keeps only the top flange haunch; its wall haunch
        /// is zero.
        /// </summary>
        protected override FormType GetFormType()
        {
            return FormType.MassiveT1;
        }
    }
}
