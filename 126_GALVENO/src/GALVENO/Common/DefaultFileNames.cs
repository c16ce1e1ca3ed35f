namespace GALVENO.Common
{
	/// <summary>
	/// Names of the files and folders of a project.
	/// </summary>
	public static class DefaultFileNames
	{
		/// <summary>
		/// Folder of the project (relative to it) that holds the connection files (conn-&lt;id&gt;.ideaCon).
		/// </summary>
		public const string ConnectionDir = "Connections";
	}
}
