using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of StagedCaseInCheckPosition that its callers use through the interface.
	/// </summary>
	[Guid("035b7faf-15e2-4f8b-a0d5-1769c4167bf4")]
	public interface IStagedCaseInCheckPosition : IModelItem
	{
		event NotifyCollectionChangedEventHandler CollectionChanged;
		void AddStagedCaseForPosition(ICheckPosition position, object stagedCase);
		IEnumerator GetEnumerator();
	}
}
