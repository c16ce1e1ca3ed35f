namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of one operation of a connection: the operation's id, its name and
	/// whether it runs.
	/// </summary>
	public interface IConnectionCmdData
	{
		int OperationId { get; set; }

		string Name { get; set; }

		bool IsActive { get; set; }
	}

	/// <summary>
	/// Base of the stored parameters of operations that make connection parts.
	/// </summary>
	public partial class ConnectionPartDataBase : ConnectionCmdData
	{
	}

	/// <summary>
	/// Base of the stored parameters of operations that make plates.
	/// </summary>
	public partial class PlateDataBase : ConnectionPartDataBase
	{
	}
}
