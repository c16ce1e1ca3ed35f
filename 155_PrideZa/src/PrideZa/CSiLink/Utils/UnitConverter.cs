/*
 * Supplies scale factors that multiply CSi force and length values according to the model's unit
 * system, which UpdateUnit sets and UC reads. Until UpdateUnit is called, UC switches on the
 * enum's default value.
 */
using System.Linq;


namespace PrideZa.CSiLink.Utils
{
	/// <summary>
	/// Unit convertor class
	/// </summary>
	internal class UnitConverter
	{
		private CSiAPIv1.eUnits _csiUnits;



		/// <summary>
		/// Constructor
		/// </summary>
		public UnitConverter()
		{

		}

		internal void UpdateUnit(CSiAPIv1.eUnits csiUint)
		{

			_csiUnits = csiUint;
		}

		public enum eUC
		{
			force,
			length,
			temp,
		}
		/// <summary>
		/// Default conversion from CSi units
		/// </summary>
		/// <param name="type">Length or force</param>
		/// <returns>double representing scalar</returns>
		public double UC(eUC type)
		{

			// Each case returns a factor only for the quantities it scales; a quantity it does not
			// handle, any temp request, and any unit system not listed fall through to 1.0, so
			// those values pass unchanged.
			switch (this._csiUnits)
			{
				// Force in N needs no factor, so only length is scaled: N_cm_C gives 0.01 for
				// length and 1.0 for force.
				case CSiAPIv1.eUnits.N_cm_C:
					if (type == eUC.length)
						return 1.0 / 100.0; //cm -> m
					break;

				case CSiAPIv1.eUnits.N_mm_C:
					if (type == eUC.length)
						return 1.0 / 1000.0; //mm -> m
					break;

				case CSiAPIv1.eUnits.Ton_cm_C:
					if (type == eUC.force)
						return 9810.0;
					if (type == eUC.length)
						return 1.0 / 100.0; //cm -> m
					break;

				case CSiAPIv1.eUnits.Ton_m_C:
					if (type == eUC.force)
						return 9810.0;
					break;

				case CSiAPIv1.eUnits.Ton_mm_C:
					if (type == eUC.force)
						return 9810.0;
					if (type == eUC.length)
						return 1.0 / 1000.0; //mm -> m
					break;

				// kN cases multiply force by 1000, so 5 kN becomes 5000 N; metre-based cases such
				// as kN_m_C scale only force.
				case CSiAPIv1.eUnits.kN_cm_C:
					if (type == eUC.force)
						return 1000.0; //kN -> N
					if (type == eUC.length)
						return 1.0 / 100.0; //cm -> m
					break;

				case CSiAPIv1.eUnits.kN_m_C:
					if (type == eUC.force)
						return 1000.0; //kN -> N
					break;

				case CSiAPIv1.eUnits.kN_mm_C:
					if (type == eUC.force)
						return 1000.0; //kN -> N
					if (type == eUC.length)
						return 1.0 / 1000.0; //mm -> m
					break;

				case CSiAPIv1.eUnits.kgf_cm_C:
					if (type == eUC.force)
						return 9.803921568627452;
					if (type == eUC.length)
						return 1.0 / 100.0; //cm -> m
					break;

				case CSiAPIv1.eUnits.kgf_m_C:
					if (type == eUC.force)
						return 9.803921568627452;
					break;

				case CSiAPIv1.eUnits.kgf_mm_C:
					if (type == eUC.force)
						return 9.803921568627452;
					if (type == eUC.length)
						return 1.0 / 1000.0; //mm -> m
					break;

				//Imperial - US
				case CSiAPIv1.eUnits.kip_ft_F:
					// Imperial cases scale both force and length; the kip and lb force factors
					// differ by exactly 1000.
					if (type == eUC.force)
						return 4448.0;
					if (type == eUC.length)
						return 0.30478512648582745;
					break;

				case CSiAPIv1.eUnits.kip_in_F:
					if (type == eUC.force)
						return 4448.0;
					if (type == eUC.length)
						return 0.025399999999999985;
					break;

				case CSiAPIv1.eUnits.lb_ft_F:
					if (type == eUC.force)
						return 4.448;
					if (type == eUC.length)
						return 0.30478512648582745;
					break;

				case CSiAPIv1.eUnits.lb_in_F:
					if (type == eUC.force)
						return 4.448;
					if (type == eUC.length)
						return 0.025399999999999985;
					break;


			}
			// Reached by every break and by unit systems without a case, leaving the value
			// unscaled.
			return 1.0;
		}
	}
}
