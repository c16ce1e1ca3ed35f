namespace GALVENO.StructModel
{
	/// <summary>
	/// Setup of the analysis models of a structural model (meshing and nonlinear analysis).
	/// </summary>
	public interface IAnalysisModelSetup
	{
	}
}
