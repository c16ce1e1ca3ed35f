namespace GALVENO.StructModel.Structure.SteelStructure
{
	/// <summary>
	/// Marks a steel-structure item that is kept in the model database.
	/// </summary>
	public interface IDbItem
	{
	}
}
