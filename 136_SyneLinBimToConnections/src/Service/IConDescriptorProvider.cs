namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// Gives the connection descriptor (the members meeting at the node, ready for the topology) of
	/// a connection by its id, with the name the connection gets in the project.
	/// </summary>
	public interface IConDescriptorProvider
	{
		bool GetConnectionDescriptor(int connectionId, out ConnectionDescriptor conDescriptor, out string connectionName);
	}
}
