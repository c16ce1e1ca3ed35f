using System.Collections.Generic;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Setting of one kind of quantity: the units offered, the one chosen and the decimals shown.
	/// </summary>
	public interface IUnitsDataItem
	{
		string Name { get; }

		string Group { get; }

		IList<BasicUnit> AvailableUnits { get; }

		BasicUnit SelectedUnit { get; set; }

		int Decimals { get; set; }

		/// <summary>Numeric format string for the decimals, e.g. "F2".</summary>
		string FormatExpresion { get; }
	}
}
