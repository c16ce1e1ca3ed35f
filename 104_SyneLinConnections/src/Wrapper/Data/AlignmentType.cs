namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How an item is aligned to a member plate.
	/// </summary>
	public enum AlignmentType
	{
		None,
		NoAlignment,
		ToMemberPlate,
		ToMemberPlateRotateThenTranslate,
	}
}
