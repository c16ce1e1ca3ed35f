using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The loading of a substructure: its load cases, combinations and result classes.
	/// </summary>
	[Guid("ae2ae31b-faf3-4dd3-a4fd-1db60a3233ac")]
	public interface ISubStructureLoading : IModelItem
	{
		IList<IStructureLoadCase> LoadCases { get; set; }
		IList<IResultClass> ResultClasses { get; set; }
		IList<ICombiInput> LoadCombinations { get; set; }
	}
}
