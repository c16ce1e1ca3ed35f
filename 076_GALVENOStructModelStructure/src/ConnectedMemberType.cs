namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of a member connected in a design member of a substructure.
	/// </summary>
	public enum ConnectedMemberType
	{
	}
}
