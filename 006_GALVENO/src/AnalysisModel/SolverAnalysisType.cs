namespace AnalysisModel
{
	/// <summary>
	/// Kind of analysis the solver runs on an analysis model. Names set equal to another are other
	/// names callers use for the same analysis.
	/// </summary>
	public enum SolverAnalysisType
	{
		Static = 0,
		Nonlinear = 1,
		NLA = Nonlinear,
		NonlinearNonlinear = 2,
		ContinuousDamage = 3,
		LinearTransientTemperatures = 4,
		Thermal2D3D = 5,
		Topology = 6,
		Optimization = 7,
		/// <summary>Materially nonlinear analysis of a frame.</summary>
		FrameNLA = 8,
		/// <summary>Geometrically and materially nonlinear analysis with imperfections of a frame.</summary>
		FrameGMNIA = 9,
	}
}
