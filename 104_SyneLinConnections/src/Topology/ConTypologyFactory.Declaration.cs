namespace SyneLin.Connections.Topology
{
	public partial class ConTypologyFactory
	{
	}
}
