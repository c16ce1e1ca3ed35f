namespace GALVENO.StructModel
{
	/// <summary>
	/// A model that keeps the descriptors of its analysis models (where their results are stored).
	/// </summary>
	public interface IAnalysisModelManagerProvider
	{
		IAnalysisModelManager AnalysisModelManagerData { get; }
	}
}
