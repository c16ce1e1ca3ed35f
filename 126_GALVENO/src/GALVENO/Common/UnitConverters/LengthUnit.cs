/*
 * Three measurement kinds, length, curvature and angle, are each built as a UnitItemBase whose
 * constructor fills AvailableUnits with named conversion factors, sets two decimals, applies the
 * given group and name, and selects the first unit, whose factor is 1.
 */
using System.Linq;

namespace GALVENO.Common.UnitConverters
{
	public class LengthUnit : UnitItemBase
	{
		public LengthUnit( string group,string name ) : base()
		{
			// Each factor is how many of that unit make one metre: 1 m is 1000 mm or about 3.28
			// ft.
			AvailableUnits.Add( new BasicUnit( "m", 1, null ) { UnitTypeGroup= UnitSystem.Metric } );
			AvailableUnits.Add( new BasicUnit( "dm", 10, null ) { UnitTypeGroup = UnitSystem.Metric } );
			AvailableUnits.Add( new BasicUnit( "cm", 100, null ) { UnitTypeGroup = UnitSystem.Metric } );
			AvailableUnits.Add( new BasicUnit( "mm", 1000, null ){ UnitTypeGroup = UnitSystem.Metric } );
			AvailableUnits.Add( new BasicUnit( "in", 39.37007874015748, null ) { ImperialUnitAvailable= true, UnitTypeGroup = UnitSystem.Imperial } );
			AvailableUnits.Add( new BasicUnit( "ft", 3.280839895013123, null ) { ImperialUnitAvailable= true , UnitTypeGroup = UnitSystem.Imperial } );
			this.Decimals = 2;

			// A null name leaves Name as the base class set it; Group is assigned even when null.
			if ( name != null )
				Name = name;

			Group = group;
			// The first unit added, factor 1, becomes the default selection.
			SelectedUnit = AvailableUnits.First();
		}
	}

	public class CurvatureUnit : UnitItemBase
	{
		public CurvatureUnit(string group,string name) : base()
		{
			AvailableUnits.Add(new BasicUnit("1/m", 1, null) { UnitTypeGroup = UnitSystem.Metric });
			// Per-length units shrink: 1 per metre is 0.1 per decimetre and 0.0254 per inch.
			AvailableUnits.Add(new BasicUnit("1/dm", 0.1, null) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("1/cm", 0.01, null) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("1/mm", 0.001, null) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("1/in", 0.0254, null) { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("1/ft", 0.3048, null) { UnitTypeGroup = UnitSystem.Imperial });

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;
			SelectedUnit = AvailableUnits.First();
		}
	}

	public class AngleUnit : UnitItemBase
	{
		public AngleUnit(string group, string name) : base()
		{
			AvailableUnits.Add(new BasicUnit("rad", 1, null));
			AvailableUnits.Add(new BasicUnit("mrad", 1000, null));
			AvailableUnits.Add(new BasicUnit("°", RadToDegConvConst, null));
			// One radian is about 63.66 grad.
			AvailableUnits.Add(new BasicUnit("grad", 63.661828368, null));

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;
			SelectedUnit = AvailableUnits.First();
		}
	}
}
