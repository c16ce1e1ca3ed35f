namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Where the end bar of a pretensioned tendon group sits on its edge.
	/// </summary>
	public enum EndBarPositionType
	{
		Beginning,
		Middle,
		End,
	}
}
