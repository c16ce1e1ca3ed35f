namespace PrideZa.Public
{
	/// <summary>
	/// Gives the blob storages of a project by name and keeps them until they are committed.
	/// </summary>
	public interface IBlobStorageProvider
	{
		IBlobStorage GetBlobStorage(string blobStorageName);

		/// <summary>Writes the storage of the name back where it came from.</summary>
		void Commit(string blobStorageName);

		void DeleteBlobStorage(string blobStorageName);

		/// <summary>Forgets all storages given out.</summary>
		void CleanBlobStorages();

		/// <summary>Reads the storage of the name again.</summary>
		void RefreshBlobStorage(string blobStorageName);
	}
}
