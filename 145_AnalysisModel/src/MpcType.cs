namespace AnalysisModel
{
	/// <summary>
	/// Which degrees of freedom the constraint equations (MPC) tie: all six (Full3D), the three
	/// translations of a solid (Solid3D), or the in-plane translations and the rotation about z of
	/// a wall (Wall2D).
	/// </summary>
	public enum MpcType
	{
		Full3D,
		Solid3D,
		Wall2D
	}
}
