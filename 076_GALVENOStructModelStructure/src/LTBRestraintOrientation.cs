namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Which flange or side a lateral-torsional buckling restraint holds.
	/// </summary>
	public enum LTBRestraintOrientation
	{
		LateralTorsional,
		Plus,
		Minus,
		Both,
		User,
	}
}
