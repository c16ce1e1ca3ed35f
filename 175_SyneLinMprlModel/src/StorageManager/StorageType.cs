namespace SyneLin.MprlModel.StorageManager
{
	/// <summary>
	/// Kind of library store.
	/// </summary>
	public enum StorageType
	{
		/// <summary>The library in a XAML file.</summary>
		Xaml = 0,
		/// <summary>The user's own tables in a XAML file.</summary>
		XamlUser,
		/// <summary>The user's own tables that a store answers from first.</summary>
		XamlUserTables,
		/// <summary>The library in a SQLite database read through Entity Framework.</summary>
		EntityFramework,
		/// <summary>The catalogue of an outside program.</summary>
		PerstAxisCatalog,
		/// <summary>Tables of manufacturers.</summary>
		Manufacturers,
		/// <summary>Several stores answered as one.</summary>
		MultiStorage,
		/// <summary>Tables kept for the session only.</summary>
		TemporaryXml,
		/// <summary>The library of a library service.</summary>
		HttpClient,
	}
}
