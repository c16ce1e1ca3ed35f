using System;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// One unit of a kind: its sign and how many of it make one base (metric) unit, e.g. 1000 for
	/// mm against m.
	/// </summary>
	public class BasicUnit
	{
		public BasicUnit(string sign, double factor, string htmlSign = null)
		{
			Sign = sign;
			Factor = factor;
			HtmlSign = htmlSign;
		}

		/// <summary>Sign shown after a value, e.g. "kN".</summary>
		public string Sign { get; private set; }

		/// <summary>Sign for HTML output (e.g. with superscripts); null where the sign serves.</summary>
		public string HtmlSign { get; private set; }

		/// <summary>Number of this unit in one base unit.</summary>
		public double Factor { get; private set; }

		public UnitSystem UnitTypeGroup { get; set; }

		public bool ImperialUnitAvailable { get; set; }

		/// <summary>Converts a value in the base unit to this unit.</summary>
		public virtual double Convert(double value)
		{
			return value * Factor;
		}

		/// <summary>Converts a value in this unit back to the base unit.</summary>
		public virtual double ConvertBack(double value)
		{
			return value / Factor;
		}

		public override string ToString()
		{
			return Sign;
		}
	}

	/// <summary>
	/// Unit whose conversion is not a plain factor (e.g. °C against K).
	/// </summary>
	public class BasicUnitExt : BasicUnit
	{
		private readonly Func<double, double> convert;
		private readonly Func<double, double> convertBack;

		public BasicUnitExt(string sign, Func<double, double> convert, Func<double, double> convertBack, string htmlSign = null)
			: base(sign, 1.0, htmlSign)
		{
			this.convert = convert;
			this.convertBack = convertBack;
		}

		public override double Convert(double value)
		{
			return convert(value);
		}

		public override double ConvertBack(double value)
		{
			return convertBack(value);
		}
	}
}
