using GALVENO.Common.UnitConverters;

namespace GALVENO.Services.Concrete.SolverService
{
	// The quantities the section data is written in: each gives the converter that shows its
	// values in the application's units (the units set up for the application, UnitDataControler).

	public static class Length
	{
		public static PLConverter GetInApplicationUnitConverter() => new PLConverter();
	}

	public static class SectionGeometricLength
	{
		public static GLConverter GetInApplicationUnitConverter() => new GLConverter();
	}

	public static class Coefficient
	{
		public static CoeffConverter GetInApplicationUnitConverter() => new CoeffConverter();
	}

	public static class Stress
	{
		public static StressConverter GetInApplicationUnitConverter() => new StressConverter();
	}

	public static class Angle
	{
		public static AngleConverter GetInApplicationUnitConverter() => new AngleConverter();
	}
}
