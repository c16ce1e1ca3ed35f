namespace GALVENO.Services.Concrete.ReinforcedSection
{
	/// <summary>
	/// Material of a tendon duct.
	/// </summary>
	public enum MaterialDuct
	{
		Metal,
		Plastic,
		Polypropylene,
	}
}
