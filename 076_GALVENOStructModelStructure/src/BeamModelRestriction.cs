namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Restriction of the beam model of a design member in a substructure.
	/// </summary>
	public enum BeamModelRestriction
	{
	}
}
