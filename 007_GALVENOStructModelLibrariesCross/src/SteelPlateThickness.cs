/*
 * Carries a named steel plate thickness; both constructors fix the unit system to International,
 * and the default constructor gives the resource name with thickness 0.01.
 */
using System;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	public class SteelPlateThickness : DataModel.PersistentBase, SyneLin.MprlModel.PlateThickness.ISteelPlateThickness
	{
		public SteelPlateThickness()
		{
			Name = ResStrings.TableDefaultUserSteelPlateThickness;
			Thickness = 1.0 / 100.0;
			UnitSystem = Units.EUnitSystem.International;
		}

		public SteelPlateThickness(string name, double thickness)
		{
			Name = name;
			// Stored as given, with no range check, so zero or negative thickness is accepted.
			Thickness = thickness;
			UnitSystem = Units.EUnitSystem.International;
		}

		public string Name { get; set; }

		public double Thickness { get; set; }

		public Guid DatabaseTableUniqueId
		{
			get
			{
				// Every instance returns the same empty Guid.
				return Guid.Empty;
			}
		}

		public Units.EUnitSystem UnitSystem { get; set; }
	}
}
