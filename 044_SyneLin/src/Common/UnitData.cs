using System;
using GALVENO.Common.UnitConverters;
using GALVENO.Units;

namespace SyneLin.Common
{
	/// <summary>
	/// The WPF converter that shows values of a kind of quantity in the user's units: the unit
	/// converter of the same quantity (length, stress, thickness, angle, force, coefficient, strain).
	/// A kind with no such converter is refused.
	/// An instance is the unit chosen for one kind: Koef is the number of stored units (metres,
	/// pascals) in one shown unit, read from the unit settings when asked.
	/// </summary>
	public class UnitData
	{
		public TypeUnit Type { get; set; }

		public double Koef
		{
			get
			{
				UnitsEnum key;
				switch (Type)
				{
					case TypeUnit.Length:
					case TypeUnit.length:
					case TypeUnit.Length1:
					case TypeUnit.meter:
					case TypeUnit.TypeLength:
						key = UnitsEnum.Length;
						break;
					case TypeUnit.Stress:
					case TypeUnit.stress:
					case TypeUnit.STRENGTH:
						key = UnitsEnum.Stress;
						break;
					default:
						throw new NotSupportedException($"No unit setting is known for '{Type}'.");
				}

				return UnitDataControler.Instance.UnitDataObject(key).SelectedUnit.ConvertBack(1.0);
			}
		}

		public static Type GetTypeConverter(TypeUnit unit)
		{
			switch (unit)
			{
				case TypeUnit.Length:
				case TypeUnit.length:
				case TypeUnit.Length1:
				case TypeUnit.meter:
				case TypeUnit.TypeLength:
					return typeof(BaseLengthConverter);
				case TypeUnit.Stress:
				case TypeUnit.stress:
				case TypeUnit.STRENGTH:
					return typeof(StressConverter);
				case TypeUnit.Thickness:
				case TypeUnit.PlateThickness:
					return typeof(ThicknessUnitConverter);
				case TypeUnit.Angle:
				case TypeUnit.TypeAngle:
					return typeof(AngleConverter);
				case TypeUnit.Force:
					return typeof(ForceConverter);
				case TypeUnit.Coefficient:
					return typeof(CoeffConverter);
				case TypeUnit.Strain:
				case TypeUnit.Epsilon:
					return typeof(StrainConverter);
				default:
					throw new NotSupportedException($"No unit converter is known for '{unit}'.");
			}
		}
	}
}
