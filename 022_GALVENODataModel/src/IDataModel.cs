using System.Collections.Generic;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Model of items shown by a presenter, which is told what was added and removed.
	/// </summary>
	public interface IDataModel
	{
		void AddDataElement(IModelItem dataElement);

		bool RemoveDataElements(List<IModelItem> dataElements);
	}
}
