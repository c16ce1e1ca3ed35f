using GALVENO.DataModel;
using GALVENO.StructModel.Loading;

namespace GALVENO.Results
{
	/// <summary>
	/// Gives the results of the analysis of a structural model: the storage of a kind of results,
	/// the result sections of an item and the values of a combination at a section.
	/// </summary>
	public interface IFemResultsProvider
	{
		IResultsSettings ResultsSettings { get; }

		/// <summary>
		/// The storage of the kind of results, read from the analysis the first time it is asked.
		/// </summary>
		IResultsStorage GetResultsStorage(TypeResults typeResults);

		/// <summary>
		/// Reads the results of the kind anew into its storage.
		/// </summary>
		void ReadResults(TypeResults typeResults);

		/// <summary>
		/// The number of result sections of the item in the results of the settings' kind.
		/// </summary>
		int GetNumSection(IModelItem item);

		void GetDx(TypeResults typeResults, IModelItem item, FEMIdent ident, out IIdentSection section);

		/// <summary>
		/// The values (N, Vy, Vz, Mx, My, Mz) of the combination at the section of the item: by
		/// the section's index, or, for an ident not by section, at the position dx on the item
		/// (linear between the sections about it). Null when the item has no results.
		/// </summary>
		void GetResultsVal(TypeResults typeResults, IModelItem item, FEMIdent ident, double dx, ref CombiDescription combination, out float[] values);
	}
}
