namespace GALVENO.StructModel
{
	/// <summary>
	/// Setup of the analysis models of a structural model (meshing and nonlinear analysis).
	/// </summary>
	public interface IAnalysisModelSetup
	{
		/// <summary>
		/// Size of the 1D finite elements.
		/// </summary>
		double ElementSize { get; }

		/// <summary>
		/// Number of 1D finite elements of a member.
		/// </summary>
		int NumFemElem1D { get; }

		/// <summary>
		/// Number of 1D finite elements of a member of variable section.
		/// </summary>
		int NumFemElem1DVariable { get; }

		/// <summary>
		/// Setup of the nonlinear analysis.
		/// </summary>
		IAnalysisModelSetupNLA SetupNLA { get; }
	}
}
