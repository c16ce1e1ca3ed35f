using GALVENO.DataModel;
using GALVENO.Results;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Store properties information about analysis model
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
