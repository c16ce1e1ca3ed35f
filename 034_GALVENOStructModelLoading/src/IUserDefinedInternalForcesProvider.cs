using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Provides user-defined internal forces on 1D members per load case, read from a cached database
	/// in the model working directory that is built on first access.
	/// </summary>
	public interface IUserDefinedInternalForcesProvider
	{
		bool IsAny { get; }
		void Close();
		void Clear();
		void Dispose();
	}
}
