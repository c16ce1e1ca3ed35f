namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of a segment of a member.
	/// </summary>
	public enum SegmentDataType
	{
	}
}
