namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of support a beam connection gives a node.
	/// </summary>
	public enum BeamConnectionSupportType
	{
	}
}
