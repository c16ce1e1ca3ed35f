/*
 * Keeps an optional list of RcsFuncion values and lets callers switch CalculationTDA on or off.
 * Reads go through GetFunctionality, which returns a fresh empty list while the property is still
 * null.
 */
using GALVENO.Geometry2D;
using System.Collections.Generic;

using System.Linq;

namespace GALVENO.Concrete.SingleCheckProject
{
	public class RcsModeler : IRcsModeler
	{
		public RcsModeler()
		{
			Functionality = null;
		}

		public IList<RcsFuncion> Functionality { get; set; }

		public IList<RcsFuncion> GetFunctionality()
		{
			if (Functionality == null) {
				IList<RcsFuncion> code = new List<RcsFuncion>();
				return code;
			}

			return Functionality;
		}

		public void SetOnOffFunctionalityTDA(bool on)
		{
			if (on) {
				// The list must exist before the Add below, since GetFunctionality would otherwise
				// return a throwaway list and the added value would be lost.
				if (Functionality == null) {
					Functionality = new List<RcsFuncion>();
				}
				if (!GetFunctionality().Any(c => c == RcsFuncion.CalculationTDA)) {
					GetFunctionality().Add(RcsFuncion.CalculationTDA);
					return;
				}
			}

			if (!on) {
				if (GetFunctionality().Any(c => c == RcsFuncion.CalculationTDA)) {
					GetFunctionality().Remove(RcsFuncion.CalculationTDA);
				}
			}
		}

		public bool Save()
		{
			throw new System.NotImplementedException();
		}

		public bool SaveAs(string path)
		{
			throw new System.NotImplementedException();
		}

		public string SaveFileFilter()
		{
			throw new System.NotImplementedException();
		}

		public string FilePath()
		{
			throw new System.NotImplementedException();
		}
	}
}
