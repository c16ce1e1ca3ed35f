using System.Collections.Generic;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Stores properties of analysis models.
	/// </summary>
	public interface IAnalysisModelManager
	{
		int Count { get; }
		IAnalysisModelDescriptor AnalysisModelDescriptorData { get; }
		void AddDescriptor(IAnalysisModelDescriptor descriptor);
		IEnumerable<IAnalysisModelDescriptor> GetDescriptors(AnalysisType type);
	}
}
