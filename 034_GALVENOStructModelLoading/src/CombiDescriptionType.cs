namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// What a combination description stands for: a basic load case, a fatigue combination
	/// or a combination found for a maximum/minimum.
	/// </summary>
	public enum CombiDescriptionType
	{
		BasicLC,
		MaxMin,
		Fatigue,
		Fatique = Fatigue,
	}
}
