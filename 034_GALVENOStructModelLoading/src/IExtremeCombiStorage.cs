using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Storage of the extreme combinations found for the model items, per result class.
	/// </summary>
	public interface IExtremeCombiStorage
	{
		void Dispose();
		void Commit();
		void Close();
		bool AddCombiDescription(IEnumerable<CombiDescription> combiDescriptions);
	}
}
