namespace SyneLin.Common
{
	/// <summary>
	/// Deletable interface. Resolve object as deletable in context menu command.
	/// </summary>
	public interface IDeletable
	{
		/// <summary>
		/// Read by the context menu to decide whether the delete command is offered.
		/// </summary>
		bool IsDeletable { get; }
	}
}
