using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of UserDefinedInternalForcesProvider that its callers use through the interface.
	/// </summary>
	public interface IUserDefinedInternalForcesProvider
	{
		bool IsAny { get; }
		void Close();
		void Clear();
		void Dispose();
	}
}
