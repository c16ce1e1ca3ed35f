using System;
using System.Collections.Generic;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Base of the unit settings of one kind (length, force ...); a derived class fills
	/// AvailableUnits and picks the selected unit.
	/// </summary>
	public abstract class UnitItemBase : IUnitsDataItem
	{
		/// <summary>Degrees in one radian.</summary>
		public const double RadToDegConvConst = 180.0 / Math.PI;

		protected UnitItemBase()
		{
			AvailableUnits = new List<BasicUnit>();
		}

		public string Name { get; set; }

		public string Group { get; set; }

		public IList<BasicUnit> AvailableUnits { get; private set; }

		public BasicUnit SelectedUnit { get; set; }

		public int Decimals { get; set; }

		public string FormatExpresion
		{
			get { return "F" + Decimals; }
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
