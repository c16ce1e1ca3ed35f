namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Where a point support is placed on its member.
	/// </summary>
	public enum SupportPlacement
	{
		Unknown,
	}
}
