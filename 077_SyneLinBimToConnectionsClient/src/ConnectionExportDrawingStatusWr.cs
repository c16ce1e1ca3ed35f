/*
 * Wraps the connection export drawing status as a value-type client object so it can be tracked.
 */
using GALVENO.StructModel.Loading;
using SyneLin.BimToConnections.Data;
using SyneLin.Common;

namespace SyneLin.BimToConnections.Client
{
	public class ConnectionExportDrawingStatusWr : UrClientComplex<ConnectionExportDrawingStatus>
	{
		public ConnectionExportDrawingStatusWr()
			: base(UrClientType.Value)
		{ }
	}
}
