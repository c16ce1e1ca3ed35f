using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Results;
using GALVENO.StructModel.Loading;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Provides the dangerous combinations found for the items of a structural model.
	/// </summary>
	public interface IDangerousCombiProvider : IDisposable
	{
		/// <summary>
		/// A new setup of what the combinations are searched for (no item yet).
		/// </summary>
		IDangerousCombiSetup CreateDangerousCombiSetup();

		/// <summary>
		/// The combinations of the combination input (a load case, a combination input, or a result
		/// class of them) that give the extremes (max and min) of the setup's items at the result
		/// sections of the items asked, each once, found in the load cases' results of the storage.
		/// </summary>
		IList<CombiDescription> GetDangerousCombinations(IStructuralModel structuralModel, IResultsStorage resultsStorage, IResultsSettings resultsSettings, IList<IModelItem> items, IModelItem combinationInput, IDangerousCombiSetup setup);

		/// <summary>
		/// Forgets every dangerous combination found so far.
		/// </summary>
		void Clear();
	}
}
