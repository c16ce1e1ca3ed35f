namespace GALVENO.Results
{
	/// <summary>
	/// Which labels the drawn results carry: none, all values, the item's name, the value, or
	/// the maximum forces.
	/// </summary>
	public enum LabelType
	{
		NONE,
		ALL,
		Name,
		Value,
		LabelMaxForces,
	}
}
