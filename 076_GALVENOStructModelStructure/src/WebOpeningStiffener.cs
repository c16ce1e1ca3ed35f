namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of stiffener around a web opening.
	/// </summary>
	public enum WebOpeningStiffener
	{
	}
}
