using System.Xml.Serialization;
using GALVENO.DataModel;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Masivni prurez tvaru T bez nabehu.
	/// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming")]
    public class ShapeTT : ShapeTTBase
    {
        /// <summary>
        /// Vytvori instanci prurezu T.
        /// </summary>
        public ShapeTT()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeTT"/> class.
        /// </summary>
		public ShapeTT(bool initialize) : base(initialize)
		{
			// The initializing base constructor may set default haunches; a plain T has none, so
			// all three are forced to zero after the base runs, keeping it consistent with the
			// dimension constructor, which passes zeros.
			TopFlangeHaunch = WallHaunch1 = WallHaunch2 = 0.0;
		}
		
        /// <summary>
        /// Instance T prurezu.
        /// </summary>
        /// <param name="b">Sirka pasnice.</param>
        /// <param name="h">Vyska prurezu T.</param>
        /// <param name="hf">Tloustka pasnice.</param>
        /// <param name="bw">Sirka steny.</param>
        /// <param name="s">Parametr s prurezu.</param>
        public ShapeTT(double b, double h, double hf, double bw, double s) : base(b, h, hf, bw, 0.0, 0.0, 0.0, s)
        {
        }
        
        /// <summary>
        /// Vrati typ instance, na ktere je metoda vyvolana.
        /// </summary>
        protected override FormType GetFormType()
        {
            // This value tells callers which shape variant this is, so it must stay distinct from
            // the haunched variant's value.
            return FormType.MassiveTT;
        }
    }

}
