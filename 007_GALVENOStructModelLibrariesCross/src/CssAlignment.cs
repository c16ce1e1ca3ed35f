namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// Where the webs of a box-delta section stand across its flanges.
	/// </summary>
	public enum CssAlignment
	{
		Center,
		Left,
		Right,
	}
}
