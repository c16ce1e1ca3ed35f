using System;
using GALVENO.Common.UnitConverters;

namespace SyneLin.Common
{
	/// <summary>
	/// The WPF converter that shows values of a kind of quantity in the user's units: the unit
	/// converter of the same quantity (length, stress, thickness, angle, force, coefficient, strain).
	/// A kind with no such converter is refused.
	/// </summary>
	public static class UnitData
	{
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
