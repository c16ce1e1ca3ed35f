namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A bolt of a bolt grid.
	/// </summary>
	public interface IBolt : IConnector
	{
	}

	/// <summary>
	/// An anchor of an anchor grid.
	/// </summary>
	public interface IAnchor : IConnector
	{
	}

	/// <summary>
	/// A single bar of a group of reinforcement bars.
	/// </summary>
	public interface IRebarSingle : IRebarBase
	{
	}
}
