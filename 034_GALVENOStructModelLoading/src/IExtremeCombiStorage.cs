using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of ExtremeCombiStorage that its callers use through the interface.
	/// </summary>
	public interface IExtremeCombiStorage
	{
		void Dispose();
		void Commit();
		void Close();
		bool AddCombiDescription(IEnumerable<CombiDescription> combiDescriptions);
	}
}
