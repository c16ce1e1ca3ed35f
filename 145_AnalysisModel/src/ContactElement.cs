using System;
using System.Globalization;

namespace AnalysisModel
{
	/// <summary>
	/// Contact element between two element lists.
	/// </summary>
	public class ContactElement : AnalysisElemBase, IContactElement
	{
		/// <summary>
		/// The UID
		/// </summary>
		private int uid;

		/// <summary>
		/// The elist1
		/// </summary>
		private int elist1;

		/// <summary>
		/// The elist2
		/// </summary>
		private int elist2;

		/// <summary>
		/// The kc
		/// </summary>
		private double kc;

		/// <summary>
		/// The ro
		/// </summary>
		private double ro;

		/// <summary>
		/// The glue
		/// </summary>
		private bool glue;

		/// <summary>
		/// The fric
		/// </summary>
		private bool fric;

		/// <summary>
		/// The ks
		/// </summary>
		private double ks;

		/// <summary>
		/// The uls
		/// </summary>
		private double uls;

		/// <summary>
		/// The mu
		/// </summary>
		private double mu;

		/// <summary>
		/// The beta
		/// </summary>
		private double beta;

		/// <summary>
		/// The rs
		/// </summary>
		private double rs;

		/// <summary>
		/// The ucrit
		/// </summary>
		private bool ucrit;

		/// <summary>
		/// The s
		/// </summary>
		private double s;

		/// <summary>
		/// The pomax
		/// </summary>
		private double pomax;

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactElement"/> class.
		/// </summary>
		public ContactElement()
		{
			uid = 1;
			ro = 0.00001;
			glue = false;
			fric = false;
			ks = 10000.0;
			uls = 1.0;
			mu = 0.7;
			beta = 0.98;
			rs = 0.00001;
			ucrit = false;
			s = 0.5;
			pomax = 40000.0;
		}

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public int ID
		{
			get { return uid; }
			set { uid = value; }
		}

		/// <summary>
		/// Gets or sets the elist1.
		/// </summary>
		/// <value>
		/// The elist1.
		/// </value>
		public int Elist1
		{
			get { return elist1; }
			set { elist1 = value; }
		}

		/// <summary>
		/// Gets or sets the elist2.
		/// </summary>
		/// <value>
		/// The elist2.
		/// </value>
		public int Elist2
		{
			get { return elist2; }
			set { elist2 = value; }
		}

		/// <summary>
		/// Gets or sets the kc.
		/// </summary>
		/// <value>
		/// The kc.
		/// </value>
		public double Kc
		{
			get { return kc; }
			set { kc = value; }
		}

		/// <summary>
		/// Gets or sets the ro.
		/// </summary>
		/// <value>
		/// The ro.
		/// </value>
		public double Ro
		{
			get { return ro; }
			set { ro = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether glue.
		/// </summary>
		/// <value>
		///   <c>true</c> if glue; otherwise, <c>false</c>.
		/// </value>
		public bool Glue
		{
			get { return glue; }
			set { glue = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether fric.
		/// </summary>
		/// <value>
		///   <c>true</c> if fric; otherwise, <c>false</c>.
		/// </value>
		public bool Fric
		{
			get { return fric; }
			set { fric = value; }
		}

		/// <summary>
		/// Gets or sets the ks.
		/// </summary>
		/// <value>
		/// The ks.
		/// </value>
		public double Ks
		{
			get { return ks; }
			set { ks = value; }
		}

		/// <summary>
		/// Gets or sets the uls.
		/// </summary>
		/// <value>
		/// The uls.
		/// </value>
		public double Uls
		{
			get { return uls; }
			set { uls = value; }
		}

		/// <summary>
		/// Gets or sets the mu.
		/// </summary>
		/// <value>
		/// The mu.
		/// </value>
		public double Mu
		{
			get { return mu; }
			set { mu = value; }
		}

		/// <summary>
		/// Gets or sets the beta.
		/// </summary>
		/// <value>
		/// The beta.
		/// </value>
		public double Beta
		{
			get { return beta; }
			set { beta = value; }
		}

		/// <summary>
		/// Gets or sets the rs.
		/// </summary>
		/// <value>
		/// The rs.
		/// </value>
		public double Rs
		{
			get { return rs; }
			set { rs = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="ContactElement"/> is ucrit.
		/// </summary>
		/// <value>
		///   <c>true</c> if ucrit; otherwise, <c>false</c>.
		/// </value>
		public bool Ucrit
		{
			get { return ucrit; }
			set { ucrit = value; }
		}

		/// <summary>
		/// Gets or sets the s.
		/// </summary>
		/// <value>
		/// The s.
		/// </value>
		public double S
		{
			get { return s; }
			set { s = value; }
		}

		/// <summary>
		/// Gets or sets the pomax.
		/// </summary>
		/// <value>
		/// The pomax.
		/// </value>
		public double Pomax
		{
			get { return pomax; }
			set { pomax = value; }
		}

		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString()
		{
			string string_Kc = NastranFormat.DoubleToStringFormated(kc);
			string string_Ro = NastranFormat.DoubleToStringFormated(ro);
			string string_s = NastranFormat.DoubleToStringFormated(pomax);
			// The field after Ro prints pomax, and the YES/NO flag comes from glue, not ucrit,
			// whatever the local names say. Anyone reordering these fields has to keep that
			// mapping.
			string string_ucrit = glue ? "YES" : "NO";

			// The tenth field is "+" only when friction is on, because only then does a
			// continuation line follow. Without friction the card is a single line that ends with
			// an empty field.
			string toReturn = string.Format(
				CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}",
				"CPPLN",
				uid,
				elist1,
				elist2,
				string.Empty,
				string_Kc,
				string_Ro,
				string_s,
				string_ucrit,
				fric ? "+" : "");

			// The friction parameters ks, uls, mu, beta, rs, ucrit and s are written only in this
			// branch. When Fric is false their values never reach the output.
			if (fric)
			{
				// Inside this branch fric is always true, so this flag always prints YES.
				string string_fric = fric ? "YES" : "NO";
				string string_Ks = NastranFormat.DoubleToStringFormated(ks);
				string string_Uls = NastranFormat.DoubleToStringFormated(uls);
				string string_Mu = NastranFormat.DoubleToStringFormated(mu);
				string string_Beta = NastranFormat.DoubleToStringFormated(beta);
				string string_Rs = NastranFormat.DoubleToStringFormated(rs);
				string string_Ucrit = ucrit ? "YES" : "NO";
				string string_S = NastranFormat.DoubleToStringFormated(s);

				toReturn += '\n' + string.Format(
					CultureInfo.InvariantCulture,
					"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}",
					"+",
					string_fric,
					string_Ks,
					string_Uls,
					string_Mu,
					string_Beta,
					string_Rs,
					string_Ucrit,
					string_S);
			}
			return toReturn;
		}
	}
}
