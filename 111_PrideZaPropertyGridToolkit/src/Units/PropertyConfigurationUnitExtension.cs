using PrideZa.PropertyGrid.Builder;
using SyneLin.Common;

namespace PrideZa.PropertyGrid.Toolkit.Units
{
	/// <summary>
	/// The unit a property's value is shown in, for the presenters that read UnitParameters.
	/// </summary>
	public static class PropertyConfigurationUnitExtension
	{
		/// <summary>
		/// The kind of quantity of the value (length, stress ...): it is shown in the user's unit
		/// of that quantity.
		/// </summary>
		public static PropertyConfiguration<TType> WithUnit<TType>(this PropertyConfiguration<TType> configuration, TypeUnit unit)
		{
			return configuration.WithParameter(UnitParameters.Unit, unit);
		}

		/// <summary>
		/// The parameter handed to the unit converter with the value (a format, e.g. "CustomFormat G5").
		/// </summary>
		public static PropertyConfiguration<TType> WithUnitConverterParameter<TType>(this PropertyConfiguration<TType> configuration, string parameter)
		{
			return configuration.WithParameter(UnitParameters.UnitConverterParameter, parameter);
		}
	}
}
