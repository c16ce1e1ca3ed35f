namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// State of a substructure.
	/// </summary>
	public enum SubStructureState
	{
	}
}
