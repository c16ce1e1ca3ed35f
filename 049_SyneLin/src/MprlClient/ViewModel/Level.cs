namespace SyneLin.MprlClient.ViewModel
{
	/// <summary>
	/// The depth of a node in the library browser's tree: the root category, a main branch (material
	/// or cross-section), a container, a group, a table of items.
	/// </summary>
	public enum Level
	{
		RrootCategory,
		Branch,
		Container,
		Group,
		Table,
	}
}
