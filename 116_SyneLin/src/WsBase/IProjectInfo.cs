namespace SyneLin.WsBase
{
	/// <summary>
	/// What the plugins learn about the open project when the application creates their plugins
	/// for it or tells them its state changed.
	/// </summary>
	public interface IProjectInfo
	{
		/// <summary>
		/// True for a steel project.
		/// </summary>
		bool IsSteel { get; }
	}
}
