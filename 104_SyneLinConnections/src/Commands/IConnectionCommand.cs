namespace SyneLin.Connections
{
	/// <summary>
	/// A command of the connection operations: the script context, an untyped parameter and the
	/// model being edited go in, the command's result comes back as object.
	/// </summary>
	public interface IConnectionCommand
	{
		object ExecuteCommand(IScriptExecutionContext context, object param, SyneLin.Connections.Model.IConnectionModel model);
	}
}
