namespace GALVENO.StructModel
{
	/// <summary>
	/// The members of AnalysisModelDescriptor that its callers use through the interface.
	/// </summary>
	public interface IAnalysisModelDescriptor
	{
		string Name { get; set; }
		string RelativePath { get; set; }
		bool AnalysisDone { get; }
		SolverType AnalysisSolverType { get; set; }
		AnalysisType AnalysisType { get; set; }
		int CombiUID { get; }
		int Id { get; set; }
		void CopyProperties(IAnalysisModelDescriptor source);
	}
}
