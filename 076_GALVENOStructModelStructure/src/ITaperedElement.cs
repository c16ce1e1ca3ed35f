namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TaperedElement that its callers use through the interface.
	/// </summary>
	public interface ITaperedElement
	{
		string Name { get; set; }
		ReferenceElement Segment { get; set; }
		ReferenceElement CrossSectionBegin { get; set; }
		ReferenceElement CrossSectionEnd { get; set; }
		double RotationRx { get; set; }
		double EccentricityBeginX { get; set; }
		double EccentricityBeginY { get; set; }
		double EccentricityBeginZ { get; set; }
		double EccentricityEndX { get; set; }
		double EccentricityEndY { get; set; }
		double EccentricityEndZ { get; set; }
		int Id { get; set; }
	}
}
