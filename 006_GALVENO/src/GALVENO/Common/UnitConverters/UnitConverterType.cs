namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Quantity of a property, which picks the unit converter its value is shown with
	/// (<see cref="UnitAttribute"/>).
	/// </summary>
	public enum UnitConverterType
	{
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
