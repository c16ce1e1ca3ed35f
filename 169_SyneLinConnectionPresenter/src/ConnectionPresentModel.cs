/*
 * Data model type with no state or behavior beyond DataModelBase.
 */
using GALVENO.DataModel;

namespace SyneLin.ConnectionPresenter
{
	public class ConnectionPresentModel : DataModelBase
	{
		public ConnectionPresentModel()
		{
		}
	}
}
