/*
 * Holds shell property data and writes it as a PSHELL card, adding continuation lines only when a
 * foundation material or a weld is set. The default constructor sets no foundation material, no
 * weld and a Clw of 1.0. Each added block pads the current line, closes it with "+" and a newline,
 * and then starts a new "+" line.
 */
namespace AnalysisModel
{
	using System.Globalization;

	public class Pshell : AnalysisElemBase, IPshell
	{
		/// <summary>
		/// The id material foundation
		/// </summary>
		private int midMaterialFoundation;

		/// <summary>
		/// The weld
		/// </summary>
		private bool weld;

		/// <summary>
		/// The clw
		/// </summary>
		private double clw;

		public Pshell()
		{
			midMaterialFoundation = 0;
			weld = false;
			clw = 1.0;
		}

		public Pshell(Pshell src)
		{
			ID = src.ID;
			IdMaterialMembrane = src.IdMaterialMembrane;
			IdMaterialBending = src.IdMaterialBending;
			Thickness = src.Thickness;
			BendingMomentInertiaRatio = src.BendingMomentInertiaRatio;
			TransverseInertiaRatio = src.TransverseInertiaRatio;
			IdMaterialFoundation = src.IdMaterialFoundation;
			Weld = src.Weld;
			Clw = src.Clw;
		}

		public int ID { get; set; }

		public int IdMaterialMembrane { get; set; }

		public int IdMaterialBending { get; set; }

		public double Thickness { get; set; }

		public double BendingMomentInertiaRatio { get; set; }

		public double TransverseInertiaRatio { get; set; }

		public int IdMaterialFoundation
		{
			get
			{
				return midMaterialFoundation;
			}

			set
			{
				midMaterialFoundation = value;
			}
		}

		public bool Weld
		{
			get
			{
				return weld;
			}

			set
			{
				weld = value;
			}
		}

		public double Clw
		{
			get
			{
				return clw;
			}

			set
			{
				clw = value;
			}
		}

		public override string ToString()
		{
			string thicknessNas = NastranFormat.DoubleToString(Thickness);
			string bendingMomentInertiaRatio = NastranFormat.DoubleToString(BendingMomentInertiaRatio);
			string transverseInertiaRatio = NastranFormat.DoubleToString(TransverseInertiaRatio);
			string ret;
			// With zero thickness, only the keyword, ID and thickness are printed, and the
			// material identifiers and ratios are left blank.
			if (Thickness != 0) // 0 means undefined thickness
			{
				ret = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}", "PSHELL", ID, IdMaterialMembrane, thicknessNas, IdMaterialBending, bendingMomentInertiaRatio, string.Empty, transverseInertiaRatio);
			}
			else
			{
				ret = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}", "PSHELL", ID, string.Empty, thicknessNas, string.Empty, string.Empty, string.Empty, string.Empty);
			}

			// The foundation block puts the material in the fifth field of a new line, after the
			// "+" marker and three blanks. A zero or negative value adds nothing.
			if (midMaterialFoundation > 0)
			{
				ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}\n", string.Empty, "+");
				ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}", "+", string.Empty, string.Empty, string.Empty, midMaterialFoundation);
			}

			if (weld == true)
			{
				string yes = "YES";
				string clwNastran = NastranFormat.DoubleToString(clw);
				// Pads the five-field foundation line to eight fields, so that its blank ninth
				// field and "+" line up with those of the first line.
				if (midMaterialFoundation > 0)
				{
					ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}", string.Empty, string.Empty, string.Empty);
				}
				ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}\n", string.Empty, "+");
				// The weld line puts YES in the sixth field and Clw in the seventh.
				ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}", "+", string.Empty, string.Empty, string.Empty, string.Empty, yes, clwNastran);
			}

			return ret;
		}
	}
}
