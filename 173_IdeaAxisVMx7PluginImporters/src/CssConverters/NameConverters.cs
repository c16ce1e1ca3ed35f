using System.Globalization;
using System.Text.RegularExpressions;
using PrideZa.PluginsTools.CrossSectionConversions;

namespace IdeaAxisVMx7Plugin.CssConverters
{
	// The host names its library sections with spaces and "x" between dimensions ("IPE 200",
	// "HE 200 A", "CHS 168.3x5", "RHS 120x80x8"); the library writes them without spaces and with
	// "/" between dimensions, thicknesses with one decimal at least ("IPE200", "HEA200",
	// "CHS168.3/5.0", "RHS120/80/8.0").

	internal static class CssNames
	{
		internal const string Number = @"(\d+(?:[.,]\d+)?)";
		internal const string Separator = @"\s*[xX×*/]\s*";

		internal static string Dimension(string text) => Value(text).ToString("0.###", CultureInfo.InvariantCulture);

		internal static string Thickness(string text) => Value(text).ToString("0.0##", CultureInfo.InvariantCulture);

		private static double Value(string text) => double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture);
	}

	/// <summary>Rolled I sections: IPE, IPN, HEA, HEB, HEM (also written "HE 200 A").</summary>
	public class RolledIConverter : ICssConverter
	{
		private static readonly Regex Pattern = new Regex(@"^\s*(IPE|IPN|HEA|HEB|HEM|HE)\s*" + CssNames.Number + @"\s*([ABM]?)\s*$", RegexOptions.IgnoreCase);

		public bool TryConvert(string name, out string converted)
		{
			converted = null;
			Match match = Pattern.Match(name);
			if (!match.Success)
			{
				return false;
			}
			string family = match.Groups[1].Value.ToUpperInvariant();
			string letter = match.Groups[3].Value.ToUpperInvariant();
			if (family == "HE")
			{
				if (letter.Length == 0)
				{
					return false;
				}
				family += letter;
			}
			else if (letter.Length != 0)
			{
				return false;
			}
			converted = family + CssNames.Dimension(match.Groups[2].Value);
			return true;
		}
	}

	/// <summary>Rolled channels: UPE, UPN, UNP, UAP, UE.</summary>
	public class RolledUConverter : ICssConverter
	{
		private static readonly Regex Pattern = new Regex(@"^\s*(UPE|UPN|UNP|UAP|UE)\s*" + CssNames.Number + @"\s*$", RegexOptions.IgnoreCase);

		public bool TryConvert(string name, out string converted)
		{
			converted = null;
			Match match = Pattern.Match(name);
			if (!match.Success)
			{
				return false;
			}
			converted = match.Groups[1].Value.ToUpperInvariant() + CssNames.Dimension(match.Groups[2].Value);
			return true;
		}
	}

	/// <summary>Circular hollow sections: diameter and wall thickness.</summary>
	public class ChsConverter : ICssConverter
	{
		private static readonly Regex Pattern = new Regex(@"^\s*CHS\s*" + CssNames.Number + CssNames.Separator + CssNames.Number + @"\s*$", RegexOptions.IgnoreCase);

		public bool TryConvert(string name, out string converted)
		{
			converted = null;
			Match match = Pattern.Match(name);
			if (!match.Success)
			{
				return false;
			}
			converted = "CHS" + CssNames.Dimension(match.Groups[1].Value) + "/" + CssNames.Thickness(match.Groups[2].Value);
			return true;
		}
	}

	/// <summary>Square and rectangular hollow sections: height, width and wall thickness (a square one may give its side once).</summary>
	public class ShsOrRhsConverter : ICssConverter
	{
		private static readonly Regex Pattern = new Regex(@"^\s*(SHS|RHS)\s*" + CssNames.Number + CssNames.Separator + CssNames.Number + "(?:" + CssNames.Separator + CssNames.Number + @")?\s*$", RegexOptions.IgnoreCase);

		public bool TryConvert(string name, out string converted)
		{
			converted = null;
			Match match = Pattern.Match(name);
			if (!match.Success)
			{
				return false;
			}
			string family = match.Groups[1].Value.ToUpperInvariant();
			string h = match.Groups[2].Value;
			string b = match.Groups[4].Success ? match.Groups[3].Value : h;
			string t = match.Groups[4].Success ? match.Groups[4].Value : match.Groups[3].Value;
			converted = family + CssNames.Dimension(h) + "/" + CssNames.Dimension(b) + "/" + CssNames.Thickness(t);
			return true;
		}
	}
}
