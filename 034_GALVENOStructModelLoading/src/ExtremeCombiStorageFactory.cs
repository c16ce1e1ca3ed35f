/*
 * Opens or creates the Perst file that holds the extreme combination storage and returns its root.
 * If the stored root is older than the required version, the file is deleted and reopened empty.
 */
using System;
using System.IO;
using Perst;
using GALVENO.StructModel;
using BriviDexIgnoreClassAttribute = SyneLin.BriviDex.BriviDexIgnoreClassAttribute;

namespace GALVENO.StructModel.Loading
{
	[BriviDexIgnoreClass]
	public class ExtremeCombiStorageFactory
	{
		public static IExtremeCombiStorage GetExtremeCombiStorage(string storagePathName, int cacheSize = 32)
		{
			// cacheSize is in megabytes; the default 32 gives a page pool of 33,554,432 bytes.
			Int32 pagePoolSize = cacheSize * 1024 * 1024;

			Storage db = StorageFactory.Instance.CreateStorage();

			db.SetProperty("perst.file.noflush", true);

			db.Open(storagePathName, pagePoolSize);
			var storage = (ExtremeCombiStorage)db.Root;

			// A new file has no root, so a fresh root is created and assigned.
			if (storage == null)
			{
				storage = new ExtremeCombiStorage(db);
				db.Root = storage;
			}
			else
			{
				// An outdated file is closed, deleted and reopened empty, so its stored results
				// are lost.
				if (!CheckVersion(storage))
				{
					storage.Dispose();
					RemoveExtremeCombiStorage(storagePathName);

					db = StorageFactory.Instance.CreateStorage();
					db.SetProperty("perst.file.noflush", true);
					db.Open(storagePathName, pagePoolSize);
					storage = new ExtremeCombiStorage(db);
					db.Root = storage;
				}
			}

			return storage;
		}

		public static void RemoveExtremeCombiStorage(string storagePathName)
		{
			if (File.Exists(storagePathName))
			{
				File.Delete(storagePathName);
			}
		}

		internal static bool CheckVersion(ExtremeCombiStorage storage)
		{
			// Inte1.3.8-RC.2
			if (storage.Version < 6)
			{
				return false;
			}

			return true;
		}
	}
}
