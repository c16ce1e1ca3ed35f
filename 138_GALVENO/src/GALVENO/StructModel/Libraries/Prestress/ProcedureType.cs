namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// Stressing procedure of a tendon: the construction procedure of bonded or pretensioned
	/// tendons, or one of the numbered stressing procedures of a bonded tendon.
	/// </summary>
	public enum ProcedureType
	{
		BondedTendonConstruction,
		PretensionedTendon,
		P0100,
		P0120,
		P0200,
		P0210,
		P0240,
		// The six stressing procedures the short-term losses engine (106) tells apart.
		Type1,
		Type2,
		Type3,
		Type4,
		Type5,
		Type6,
	}
}
