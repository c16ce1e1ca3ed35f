using System;
using System.Globalization;

namespace AnalysisModel
{
	/// <summary>
	/// Holds the PCBOND property card. The constructor defaults give a tolerance of 1e-5 and a
	/// shear limit of 1e-15, so an unset object still writes a complete card.
	/// </summary>
	public class ConcreteReinforcementBond : AnalysisElemBase, IConcreteReinforcementBond
	{
		private int id;
		private double p;
		private double gb;
		private double fbd;
		private double rf;

		#region IElementWrite

		bool ucrit;
		double umax;

		#endregion

		public ConcreteReinforcementBond()
		{
			id = 0;
			p = 0.0;
			gb = 0.0;
			fbd = 0.0;
			rf = 0.00001;

			#region IElementWrite

			ucrit = false;
			umax = 0.000000000000001;

			#endregion
		}

		/// <summary>
		/// Unique material identification number. (Integer > 0)
		/// </summary>
		public int ID
		{
			get { return id; }
			set { id = value; }
		}

        /// <summary>
        /// Reinforcement bar perimeter (Real >0).
        /// </summary>
        public double P
		{
			get { return p; }
			set { p = value; }
		}

        /// <summary>
        /// Shear modulus of elasticity (Real >0).
        /// </summary>
        /// <remarks>
        /// The value of G is defined only for 3D FE model type with bond mesh type M2
        /// </remarks>
        public double Gb
		{
			get { return gb; }
			set { gb = value; }
		}

        /// <summary>
        /// Design bond strength.
        /// </summary>
        public double Fbd
		{
			get { return fbd; }
			set { fbd = value; }
		}

        /// <summary>
        /// Tolerance for checking mutual positions of lines (default value = 0.00001). 
        /// </summary>
        public double Rf
		{
			get { return rf; }
			set { rf = value; }
		}

		#region IElementWrite

		/// <summary>
		/// Is this element critical for convergence?
		/// </summary>
		public bool Ucrit
		{
			// Write-only, because only ToString reads this flag; it prints as YES or NO on the
			// continuation line.
			set { ucrit = value; }
		}

		/// <summary>
		/// Upper limit of shear stress before plastification. (Default=1.e-15)
		/// </summary>
		public double Umax
		{
			get { return umax; }
			set { umax = value; }
		}

		#endregion

        /// <summary>
        /// Function ToString
        /// </summary>
        /// <returns>The PCBOND entry with its continuation line.</returns>
        public override string ToString()
		{
			string string_P = NastranFormat.DoubleToStringFormated(p);
			string string_Gb = NastranFormat.DoubleToStringFormated(gb);
			string string_Fbd = NastranFormat.DoubleToStringFormated(fbd);
			string string_Rf = NastranFormat.DoubleToStringFormated(rf);

			string string_Umax = NastranFormat.DoubleToStringFormated(umax);
			string string_UCrit = ucrit ? "YES" : "NO";

			// The first line has ten 8-character fields ending in "+", which links it to the
			// continuation line starting with "+". Fields 3, 5 and 9 stay blank so P, Gb, Fbd and
			// Rf land in their fixed columns. Changing the order or the number of blanks moves
			// every later value into the wrong field.
			return string.Format(CultureInfo.InvariantCulture,
				   "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}",
				   "PCBOND",
				   id,
				   string.Empty,
				   string_P,
				   string.Empty,
				   string_Gb,
				   string_Fbd,
				   string_Rf,
				   string.Empty,
				   "+"
				   ) + '\n' + String.Format(CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}",
				"+",
				string_UCrit,
				string_Umax
				);
		}
	}
}
