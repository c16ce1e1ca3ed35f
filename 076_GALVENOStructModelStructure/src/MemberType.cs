namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of member a member data is for, as bit flags (a set of kinds covers each of them).
	/// </summary>
	[System.Flags]
	public enum MemberType
	{
		Beam = 1,
		Column = 2,
		BeamSlab = 4,
		PrestressedConcrete = 8,
	}
}
