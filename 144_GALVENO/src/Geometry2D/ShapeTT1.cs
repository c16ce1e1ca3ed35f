using System.Xml.Serialization;
using GALVENO.DataModel;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Masivni prurez tvaru T s nabehy (TT1).
	/// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming")]
    public class ShapeTT1 : ShapeTTBase
    {
        /// <summary>
        /// Vytvori instanci prurezu TT1.
        /// </summary>
        public ShapeTT1()
        {
        }
		
        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeTT1"/> class.
        /// </summary>
		public ShapeTT1(bool initialize) : base(initialize)
		{
			// TT1 keeps the flange haunch and the second wall haunch from the base defaults but
			// has no first wall haunch, matching the dimension constructor, which passes zero in
			// that slot.
			WallHaunch1 = 0.0;
		}
		
        /// <summary>
        /// Instance TT1 prurezu.
        /// </summary>
        /// <param name="b">Sirka pasnice.</param>
        /// <param name="h">Vyska prurezu T.</param>
        /// <param name="hf">Tloustka pasnice.</param>
        /// <param name="bw">Sirka steny.</param>
        /// <param name="hfh1">Nabeh u horni pasnice.</param>
        /// <param name="bwh2">Nabeh u steny.</param>
        /// <param name="s">Parametr s prurezu.</param>
        public ShapeTT1(double b, double h, double hf, double bw, double hfh1, double bwh2, double s) :
			base(b, h, hf, bw, hfh1, 0.0, bwh2, s)
        {
        }
		
        /// <summary>
        /// Vrati typ instance, na ktere je metoda vyvolana.
        /// </summary>
        protected override FormType GetFormType()
        {
            // Callers use this value to tell TT1 apart from the plain T; the haunches alone are
            // not enough, since TT1 dimensions with zero haunches give the same geometry as a
            // plain T.
            return FormType.MassiveTT1;
        }
    }

}
