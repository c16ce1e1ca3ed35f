/*
 * Holds eight real values for the element given by Eid and writes them as a two-line EPS0SH card
 * of eight-character, left-aligned fields. Every value stays zero until it is set.
 */
using System;
using System.Globalization;

namespace AnalysisModel
{
	[Serializable]
	public class EpsNulaSh : AnalysisElemBase
	{
		public int Eid
		{
			get { return eid; }
			set { eid = value; }
		}

		public double Kappax
		{
			get { return kappax; }
			set { kappax = value; }
		}

		public double Kappay
		{
			get { return kappay; }
			set { kappay = value; }
		}

		public double Kappaxy
		{
			get { return kappaxy; }
			set { kappaxy = value; }
		}

		public double Gammaxz
		{
			get { return gammaxz; }
			set { gammaxz = value; }
		}

		public double Gammayz
		{
			get { return gammayz; }
			set { gammayz = value; }
		}

		public double Epsx
		{
			get { return epsx; }
			set { epsx = value; }
		}

		public double Epsy
		{
			get { return epsy; }
			set { epsy = value; }
		}

		public double Epsxy
		{
			get { return epsxy; }
			set { epsxy = value; }
		}

		/// <summary>
		/// Each real value goes through NastranFormat.DoubleToStringFormated before it is placed,
		/// while Eid is written as a plain integer.
		/// </summary>
		public override string ToString()
		{
			string str_kappax = NastranFormat.DoubleToStringFormated(kappax);
			string str_kappay = NastranFormat.DoubleToStringFormated(kappay);
			string str_kappaxy = NastranFormat.DoubleToStringFormated(kappaxy);
			string str_gammaxz = NastranFormat.DoubleToStringFormated(gammaxz);
			string str_gammayz = NastranFormat.DoubleToStringFormated(gammayz);
			string str_epsx = NastranFormat.DoubleToStringFormated(epsx);
			string str_epsy = NastranFormat.DoubleToStringFormated(epsy);
			string str_epsxy = NastranFormat.DoubleToStringFormated(epsxy);

			// The first line holds the card name, a blank field, Eid, the three kappa values, the
			// two gamma values, a blank field, and a + continuation marker in the tenth field.
			string v1 = string.Format(CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8:0.000}{6,-8:0.000}{7,-8:0.000}{8,-8}{9,-8}",
				"EPS0SH",
				string.Empty,
				this.eid,
				str_kappax,
				str_kappay,
				str_kappaxy,
				str_gammaxz,
				str_gammayz,
				string.Empty,
				"+"
				);

			// The continuation line starts with + to join the first line and carries the three eps
			// values.
			string v2 = string.Format(CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}{3,-8}",
				"+",
				str_epsx,
				str_epsy,
				str_epsxy
				);

			return v1 + "\n" + v2;
		}

		/// <summary>
		/// Unikatni cislo prvku. (1 až 99999999)
		/// </summary>
		private int eid;
		private double kappax;
		private double kappay;
		private double kappaxy;
		private double gammaxz;
		private double gammayz;
		private double epsx;
		private double epsy;
		private double epsxy;
	}
}
