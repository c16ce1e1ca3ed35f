using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.Results
{
	/// <summary>
	/// Results of the load cases at the result sections of the model's items (members, elements):
	/// per section ValuesPerLoadCase values (N, Vy, Vz, Mx, My, Mz) for each load case, the load
	/// cases in the order of LoadCaseIds.
	/// </summary>
	public interface IResultsStorage
	{
		IList<int> LoadCaseIds { get; }

		int ValuesPerLoadCase { get; }

		void SetLoadCases(IEnumerable<int> loadCaseIds);

		void AddSection(IModelItem item, IIdentSection section, float[] values);

		bool Contains(IModelItem item);

		int GetNumSection(IModelItem item);

		void GetDx(IModelItem item, FEMIdent ident, ref IIdentSection section);

		float[] GetSectionValues(IModelItem item, int section);

		void Clear();
	}
}
