namespace IdeaRcsRestApi.Resources
{
	using SyneLin.MprlModel.StorageManager;

	/// <summary>
	/// The program's configuration: its address when no "-port" is given and the kind of the
	/// material and cross-section library store.
	/// </summary>
	public static class Prop
	{
		/// <summary>The address the program listens on when no port is given.</summary>
		public static string Url { get; } = "http://127.0.0.1:5000";

		/// <summary>The kind of the library store (the storage manager's default kind).</summary>
		public static StorageType StorageType { get; } = StorageType.EntityFramework;
	}
}
