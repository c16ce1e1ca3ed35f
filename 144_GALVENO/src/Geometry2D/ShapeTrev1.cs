using System.Xml.Serialization;
using GALVENO.DataModel;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Masivni prurez tvaru obraceneho T s nabehem u pasnice (Trev1).
	/// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming")]
    public class ShapeTrev1 : ShapeTrevBase 
	{
        /// <summary>
        /// Vytvori instanci prurezu Trev1.
        /// </summary>
        public ShapeTrev1()
        {
        }
		
        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeTrev1"/> class.
        /// </summary>
		public ShapeTrev1(bool initialize) : base(initialize)
		{
			// Trev1 has only the flange haunch, so the wall haunch left by the base initialization
			// is cleared; the dimension constructor passes zero in the same slot.
			WallHaunch = 0.0;
		}
		
        /// <summary>
        /// Instance Trev1 prurezu.
        /// </summary>
        /// <param name="b">Sirka pasnice.</param>
        /// <param name="h">Vyska prurezu Trev1.</param>
        /// <param name="hf">Tloustka pasnice.</param>
        /// <param name="bw">Sirka steny.</param>
        /// <param name="hfh1">Nabeh u pasnice.</param>
        public ShapeTrev1(double b, double h, double hf, double bw, double hfh1) :
			base(b, h, hf, bw, hfh1, 0.0)
        {
        }
		
        /// <summary>
        /// Vrati typ instance, na ktere je metoda vyvolana.
        /// </summary>
        protected override FormType GetFormType()
        {
            // This separates Trev1 from the other inverted-T variants built on the same base
            // class, even when its flange haunch happens to be zero.
            return FormType.MassiveTrev1;
        }
    }

}
