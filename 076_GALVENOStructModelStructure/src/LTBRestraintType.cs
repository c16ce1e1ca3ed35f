namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// How a lateral-torsional buckling restraint is placed along a member.
	/// </summary>
	public enum LTBRestraintType
	{
		NoRestrained,
		Equallyspaced,
		Distributed,
	}
}
