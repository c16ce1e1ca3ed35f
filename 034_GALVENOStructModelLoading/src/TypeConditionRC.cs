namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Condition the result classes of a result class provider are made by.
	/// </summary>
	public enum TypeConditionRC
	{
	}
}
