namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Marks the parameters of an operation that makes a part of the connection.
	/// </summary>
	public interface IConnectionPartData
	{
	}
}
