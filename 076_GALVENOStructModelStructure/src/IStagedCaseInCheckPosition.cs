using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Maps check position ids to staged cases in a unique storage index and reports changes to
	/// listeners.
	/// </summary>
	[Guid("035b7faf-15e2-4f8b-a0d5-1769c4167bf4")]
	public interface IStagedCaseInCheckPosition : IModelItem
	{
		event NotifyCollectionChangedEventHandler CollectionChanged;
		void AddStagedCaseForPosition(ICheckPosition position, object stagedCase);
		IEnumerator GetEnumerator();
	}
}
