namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of line support: a real support or a formwork.
	/// </summary>
	public enum LineSupportType
	{
		Support,
		Formwork,
	}
}
