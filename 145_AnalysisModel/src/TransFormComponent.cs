namespace AnalysisModel
{
	/// <summary>
	/// Displacement component of a node as the constraint equations (MPC) number it: translations
	/// tx, ty, tz are 1-3, rotations rx, ry, rz are 4-6 (the dof index + 1 the creators pass).
	/// </summary>
	public enum TransFormComponent
	{
		tx = 1,
		ty = 2,
		tz = 3,
		rx = 4,
		ry = 5,
		rz = 6
	}
}
