namespace SyneLin.Connections.Model
{
	/// <summary>
	/// Represents a bolt fastener controlling bolt grid
	/// </summary>
	public class Bolt : ConnectorBase, IBolt
	{
		/// <summary>
		/// Position comes from two grid lines here and from local x, y coordinates in the overload
		/// below.
		/// </summary>
		public Bolt(IConnectorProperties connectorProperties, IConnectorGridLine line1, IConnectorGridLine line2) : base(connectorProperties, line1, line2) { }
		public Bolt(IConnectorProperties connectorProperties, double x, double y) : base(connectorProperties, x, y) { }
	}
}
