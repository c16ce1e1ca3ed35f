namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// One of the six directions of a support: the three translations and the three rotations.
	/// </summary>
	public enum SupportDirrection
	{
		X,
		Y,
		Z,
		RX,
		RY,
		RZ,
		Rx = RX,
		Ry = RY,
		Rz = RZ,
		XX = RX,
	}
}
