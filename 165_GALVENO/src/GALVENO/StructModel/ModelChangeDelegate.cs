using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Handler of changes of model items: the records of the items added, changed or deleted.
	/// </summary>
	public delegate void ModelChangeDelegate(IEnumerable<IChangedItemRecord> changes);
}
