using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Maps the id of each member to the system length that holds it. The index is unique, so a member
	/// belongs to at most one system length.
	/// </summary>
	[Guid("86a5fc4d-8a7b-4ba1-b0cb-e6754fecb981")]
	public interface ISystemLengthsInModel : IModelItem
	{
		event NotifyCollectionChangedEventHandler CollectionChanged;
		void AddSystemLength(ISystemLength1D systemLength);
		IEnumerator GetEnumerator();
	}
}
