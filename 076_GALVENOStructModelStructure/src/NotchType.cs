namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Shape of a notch cut in the end of a member.
	/// </summary>
	public enum NotchType
	{
		Symmetric,
	}
}
