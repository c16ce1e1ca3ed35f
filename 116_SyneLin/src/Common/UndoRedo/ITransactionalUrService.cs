namespace SyneLin.Common.UndoRedo
{
	/// <summary>
	/// Undo/redo service whose steps can span several changes.
	/// </summary>
	public interface ITransactionalUrService : IUrService, ITransactionalUrClientService
	{
	}
}
