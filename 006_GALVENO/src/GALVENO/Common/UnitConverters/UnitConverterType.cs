namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Kind of quantity of a property marked with <see cref="UnitAttribute"/>, which picks the unit
	/// converter that shows it. Names set equal to another are other names callers use for the
	/// same kind.
	/// </summary>
	public enum UnitConverterType
	{
		Unitless = 0,
		Length = 1,
		Distance = Length,
		Dimension = Length,
		Force = 2,
		Moment = 3,
		Stress = 4,
		StandardStress = Stress,
		Strain = 5,
		AR_Strain = Strain,
	/// Quantity of a property, which picks the unit converter its value is shown with
	/// (<see cref="UnitAttribute"/>).
		Unitless,
		Length,
		Distance,
		Dimension,
		Stress,
		StandardStress,
		Strain,
		Force,
		Moment,

		/// <summary>
		/// Strain in per mille.
		/// </summary>
		AR_Strain
	}
}
