namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// What an item of a result class is: a load case or a combination (ECEd).
	/// </summary>
	public enum TypeClassEvaluation
	{
		LoadCase,
		ECEd,
	}
}
