namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// How the cantilever (console) of a member is defined for its buckling length.
	/// </summary>
	public enum ConsoleDefinition
	{
	}
}
