namespace PrideZa.Store.Actions
{
	/// <summary>
	/// Marks an action after which the root reducer writes the project's library items anew to the
	/// shared library file (the project's temp library repository).
	/// </summary>
	public interface IRefreshSharedLibraryDataAction
	{
	}
}
