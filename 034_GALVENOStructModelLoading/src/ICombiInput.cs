using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A combination input: load cases and combinations, each with a coefficient, combined
	/// linearly or as an envelope.
	/// </summary>
	[Guid("4d4cb297-832e-4b79-b9e8-298ff835c64b")]
	public interface ICombiInput : IModelItem
	{
		IList<ICombiItem> Items { get; }
		string Description { get; set; }
		TypeLinEnv TypeLinear_Envelope { get; set; }
		int TypeOfCombination { get; set; }
		void CopyTo(ICombiInput to);
	}
}
