using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of SystemLengthsInModel that its callers use through the interface.
	/// </summary>
	[Guid("86a5fc4d-8a7b-4ba1-b0cb-e6754fecb981")]
	public interface ISystemLengthsInModel : IModelItem
	{
		event NotifyCollectionChangedEventHandler CollectionChanged;
		void AddSystemLength(ISystemLength1D systemLength);
		IEnumerator GetEnumerator();
	}
}
