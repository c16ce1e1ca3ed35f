/*
 * Stores the values of one CSDEFC entry and writes them as a single line of eight-character,
 * left-aligned fields. A copy constructor duplicates every field of another instance.
 */
using System;
using System.Globalization;

namespace AnalysisModel
{
	[Serializable]
	public class Csdefc : AnalysisElemBase
	{
		private int eid;
		private double achar;
		private double swz;
		private double rumax;
		private bool ucrit;

		public Csdefc()
		{
			eid = 0;
			achar = 0.0;
			swz = 0.1;
			rumax = 0.03;
			ucrit = false;
		}

		public Csdefc(Csdefc src)
		{
			eid = src.eid;
			achar = src.achar;
			swz = src.swz;
			rumax = src.rumax;
			ucrit = src.ucrit;
		}

		/// <summary>
		/// Unikatni cislo prvku. (1 až 99999999)
		/// </summary>
		public int ID
		{
			get { return eid; }
			set { eid = value; }
		}

		public double Achar
		{
			get { return achar; }
			set { achar = value; }
		}

		public double Swz
		{
			get { return swz; }
			set { swz = value; }
		}

		public double Rumax
		{
			get { return rumax; }
			set { rumax = value; }
		}

		public bool Ucrit
		{
			get { return ucrit; }
			set { ucrit = value; }
		}

		public override string ToString()
		{
			string str_UCrit = ucrit ? "YES" : "NO";
			string str_achar = ValueToString(achar);
			string str_swz = ValueToString(swz);
			string str_rumax = ValueToString(rumax);

			// The column order is name, a blank field, ID, Achar, Swz, two blank fields, Rumax,
			// and YES or NO for Ucrit. The blank fields keep each value in its fixed column.
			return string.Format(CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}",
				"CSDEFC",
				string.Empty,
				ID,
				str_achar,
				str_swz,
				string.Empty,
				string.Empty,
				str_rumax,
				str_UCrit);
		}

		/// <summary>
		/// An infinite or NaN value becomes an empty field instead of a number. For example,
		/// double.NaN yields an empty eight-character slot.
		/// </summary>
		private string ValueToString(double val)
		{
			if (double.IsInfinity(val) || double.IsNaN(val))
			{
				return string.Empty;
			}
			return NastranFormat.DoubleToStringFormated(val);
		}
	}
}
