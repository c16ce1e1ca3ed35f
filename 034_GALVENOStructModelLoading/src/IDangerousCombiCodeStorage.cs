using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Storage of the dangerous combinations of a design code: each distinct combination is kept
	/// once and gets an id; the result values it is dangerous for are recorded on it.
	/// </summary>
	public interface IDangerousCombiCodeStorage
	{
		ICollection<CombiDescription> DangerCombiDescriptionCheck { get; }
		ICollection<CombiDescription> DangerCombiDescription { get; }
		CombiDescription AddCombiCheck(CombiDescription cc);
		CombiDescription AddCombi(CombiDescription cc);
		CombiDescription AddCombiWithDescription(IModelItem itemC, DangerousItemClass dangerousItemClass, CombiDescription cc, IModelItem inputLCC);
		CombiDescription AddCombi(string name, DangerousItemClass dangerousItemClass, IModelItem itemC, int phaseId, float[] cc, IDictionary<int, int> loadCaseMap, IList<ILoadCase> lcList, TypeOfCombi_EC combiType, CombiDescriptionType combiDescriptionType, IModelItem combinationInput = null);
		void Clear();
	}
}
