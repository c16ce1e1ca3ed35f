namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Direction a drape position of a pretensioned tendon group is measured in.
	/// </summary>
	public enum DrapePositionDirection
	{
		StartToEnd,
	}
}
