namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon source geometry whose tendons are debonded (blanketed) over a length at each end.
	/// </summary>
	public interface ITendonSourceGeometryBlanketedLength : ITendonSourceGeometry
	{
		double BlanketedLengthBegin { get; set; }
		double BlanketedLengthEnd { get; set; }
	}
}
