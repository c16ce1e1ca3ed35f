using System.Xml.Serialization;
using GALVENO.DataModel;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Masivni prurez tvaru obraceneho T s nabehem u steny (Trev2).
	/// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming")]
    public class ShapeTrev2 : ShapeTrevBase 
	{
        /// <summary>
        /// Vytvori instanci prurezu Trev2.
        /// </summary>
        public ShapeTrev2()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeTrev2"/> class.
        /// </summary>
		public ShapeTrev2(bool initialize) : base(initialize)
		{
			// Trev2 has only the wall haunch, so the flange haunch left by the base initialization
			// is cleared, just as the dimension constructor passes zero for it.
			TopFlangeHaunch = 0.0;
		}
		
        /// <summary>
        /// Instance Trev2 prurezu.
        /// </summary>
        /// <param name="b">Sirka pasnice.</param>
        /// <param name="h">Vyska prurezu Trev2.</param>
        /// <param name="hf">Tloustka pasnice.</param>
        /// <param name="bw">Sirka steny.</param>
        /// <param name="bwh1">Nabeh u steny.</param>
        public ShapeTrev2(double b, double h, double hf, double bw, double bwh1) :
			base(b, h, hf, bw, 0.0, bwh1)
        {
        }
		
        /// <summary>
        /// Vrati typ instance, na ktere je metoda vyvolana.
        /// </summary>
        protected override FormType GetFormType()
        {
            // This identifies the variant with only a wall haunch, as opposed to Trev and Trev1,
            // which share the same base class and fields.
            return FormType.MassiveTrev2;
        }
    }
}
