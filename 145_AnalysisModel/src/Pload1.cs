/*
 * Describes one element load and writes it as a PLOAD1 card line, pairing the two load values with
 * the fixed positions 0.0 and 1.0.
 */
namespace AnalysisModel
{
	using System.Globalization;

	public class Pload1 : AnalysisElemBase, IPload1
	{
		public int ID { get; set; }

		public int IdElement { get; set; }

		public int LoadType { get; set; }

		public double LoadP1 { get; set; }

		public double LoadP2 { get; set; }

		public override string ToString()
		{
			string loadP1 = NastranFormat.DoubleToStringFormatedPlus(LoadP1);
			string loadP2 = NastranFormat.DoubleToStringFormatedPlus(LoadP2);
			string typeLoadStr = TypeLoadString();
			string retStr = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}", "PLOAD1", ID, IdElement, typeLoadStr, string.Empty, "0.0", loadP1, "1.0", loadP2);
			return retStr;
		}

		/// <summary>
		/// Maps LoadType 0 to 5 onto FX, FY, FZ, MX, MY and MZ, in that order. Any other value
		/// leaves the type field blank.
		/// </summary>
		private string TypeLoadString()
		{
			switch (LoadType)
			{
				case 0: return "FX";
				case 1: return "FY";
				case 2: return "FZ";
				case 3: return "MX";
				case 4: return "MY";
				case 5: return "MZ";
			}

			return string.Empty;
		}
	}
}
