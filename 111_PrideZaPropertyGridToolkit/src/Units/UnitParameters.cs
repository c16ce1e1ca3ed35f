using System;
using PrideZa.PropertyGrid.Common;
using SyneLin.Common;

namespace PrideZa.PropertyGrid.Toolkit.Units
{
	/// <summary>
	/// Shows values of a kind of quantity in the user's units.
	/// </summary>
	public interface IUnitConverter
	{
		/// <summary>
		/// The symbol of the user's unit of the kind, e.g. "mm".
		/// </summary>
		string GetSymbol(TypeUnit unit);

		/// <summary>
		/// The value (in SI units) as text in the user's unit of the kind.
		/// </summary>
		string Convert(TypeUnit unit, double value);
	}

	/// <summary>
	/// Property parameters of the units a property is shown in.
	/// </summary>
	public static class UnitParameters
	{
		/// <summary>
		/// The kind of quantity of the property's value.
		/// </summary>
		public static readonly Parameter<TypeUnit> Unit = new Parameter<TypeUnit>("unit");

		/// <summary>
		/// The symbol shown after the property's name.
		/// </summary>
		public static readonly Parameter<string> UnitSymbol = new Parameter<string>("unit_symbol");

		/// <summary>
		/// The converter the property's editor shows its values with.
		/// </summary>
		public static readonly Parameter<IUnitConverter> UnitConverter = new Parameter<IUnitConverter>("unit_converter");

		public static readonly Parameter<string> UnitConverterParameter = new Parameter<string>("unit_converter_parameter");

		/// <summary>
		/// Turns the property's value into the text its number editor shows (the value, the converter's parameter).
		/// </summary>
		public static readonly Parameter<Func<double, object, string>> UnitConvert = new Parameter<Func<double, object, string>>("unit_convert");

		/// <summary>
		/// Reads the typed text back into the property's value; null when the text is no value.
		/// </summary>
		public static readonly Parameter<Func<string, object, double?>> UnitConvertBack = new Parameter<Func<string, object, double?>>("unit_convert_back");

		/// <summary>
		/// As UnitConvert, for the kind of quantity given by the property's Unit parameter.
		/// </summary>
		public static readonly Parameter<Func<TypeUnit, double, object, string>> ExplicitUnitConvert = new Parameter<Func<TypeUnit, double, object, string>>("explicit_unit_convert");

		/// <summary>
		/// As UnitConvertBack, for the kind of quantity given by the property's Unit parameter.
		/// </summary>
		public static readonly Parameter<Func<TypeUnit, string, object, double?>> ExplicitUnitConvertBack = new Parameter<Func<TypeUnit, string, object, double?>>("explicit_unit_convert_back");
	}
}
