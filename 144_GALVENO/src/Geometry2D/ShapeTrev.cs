using System.Xml.Serialization;
using GALVENO.DataModel;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Masivni prurez tvaru obraceneho T bez nabehu.
	/// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming")]
    public class ShapeTrev : ShapeTrevBase 
	{
        /// <summary>
        /// Vytvori instanci prurezu Trev.
        /// </summary>
        public ShapeTrev()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeTrev"/> class.
        /// </summary>
		public ShapeTrev(bool initialize) : base(initialize)
		{
			// A plain inverted T has no haunches, so after the base sets its defaults both are
			// zeroed, matching the dimension constructor, which passes zero for both.
			TopFlangeHaunch = WallHaunch = 0.0;
		}
		
        /// <summary>
        /// Instance Trev prurezu.
        /// </summary>
        /// <param name="b">Sirka pasnice.</param>
        /// <param name="h">Vyska prurezu Trev.</param>
        /// <param name="hf">Tloustka pasnice.</param>
        /// <param name="bw">Sirka steny.</param>
        public ShapeTrev(double b, double h, double hf, double bw) :
			base(b, h, hf, bw, 0.0, 0.0)
        {
        }
		
        /// <summary>
        /// Vrati typ instance, na ktere je metoda vyvolana.
        /// </summary>
        protected override FormType GetFormType()
        {
            // This identifies the inverted T without haunches, as opposed to Trev1 and Trev2,
            // which share the same base class.
            return FormType.MassiveTrev;
        }
    }
}
