namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Marks an item of the structure that carries design data of its own (a web opening ...).
	/// </summary>
	public interface IDesignData
	{
	}
}
