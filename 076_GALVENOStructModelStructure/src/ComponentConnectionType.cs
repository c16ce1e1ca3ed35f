namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// How the components of a steel member are connected.
	/// </summary>
	public enum ComponentConnectionType
	{
	}
}
