namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A rigid restraint of a node: the three rotations of the member end and the
	/// support restraints.
	/// </summary>
	public enum TypeRigidNodalRestraining
	{
		xx,
		yy,
		zz,
		xxSupport,
		yySupport,
		zzSupport,
		mySupport,
		mzSupport,
	}
}
