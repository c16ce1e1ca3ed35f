using System.Collections.Generic;

namespace GALVENO.StructModel
{
	/// <summary>
	/// The members of AnalysisModelManager that its callers use through the interface.
	/// </summary>
	public interface IAnalysisModelManager
	{
		int Count { get; }
		IAnalysisModelDescriptor AnalysisModelDescriptorData { get; }
		void AddDescriptor(IAnalysisModelDescriptor descriptor);
		IEnumerable<IAnalysisModelDescriptor> GetDescriptors(AnalysisType type);
	}
}
