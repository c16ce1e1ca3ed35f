/*
 * Keeps per-item cache records and state records, keyed by integer id, in a Perst database file
 * whose root object is this class. The static factory opens or creates the file and then reuses or
 * replaces the root. The two indices are created on first access, and the root is marked modified
 * so that they are saved. Add and remove calls change memory only until Commit is called; Dispose
 * closes the storage once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Perst;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading
{
[System.Reflection.Obfuscation(Feature ="renaming")]
	[BriviDexIgnoreClassAttribute]
	internal class UserDefinedInternalForcesStorage : Persistent
	{
		bool disposed = false;
		/// <summary>
		/// Stored with the root; CheckVersion rejects stored values below 1.
		/// </summary>
		internal int version = 1;
		bool initialized = false;

		//fields
		Index<int, UserDefinedInternalForcesItemCache> indexMembers1D;
		Index<int, ItemStateData> indexMembers1DState;

		internal UserDefinedInternalForcesStorage(Storage db) : base(db)
		{
			initialized = false;
		}

		/// <summary>
		/// cacheSize is in megabytes and becomes the page pool size, so 32 gives 33,554,432 bytes.
		/// A missing root means a new file, so a fresh root is stored. A root that fails the
		/// version check is closed, its file is deleted and a new empty database is opened at the
		/// same path.
		/// </summary>
		internal static UserDefinedInternalForcesStorage GetUserDefinedInternalForcesStorage(String storagePathName, int cacheSize = 32)
		{
			int cs = cacheSize * 1024 * 1024;
			var db = StorageFactory.Instance.CreateStorage();
			db.Open(storagePathName, cs);
			var storage = (UserDefinedInternalForcesStorage)db.Root;
			if (storage == null)
			{
				storage = new UserDefinedInternalForcesStorage(db);
				db.Root = storage;
			}
			else if (!CheckVersion(storage))
			{
				storage.Dispose();
				RemoveExtremeCombiStorage(storagePathName);
				db = StorageFactory.Instance.CreateStorage();
				db.Open(storagePathName, cs);
				storage = new UserDefinedInternalForcesStorage(db);
				db.Root = storage;
			}

			return storage;
		}


		public override void OnLoad()
		{
			base.OnLoad();
		}

		internal bool Initialized
		{
			get { return initialized; }
			set { initialized = value; }
		}

		public void InvalidateUserDefinedForces(IEnumerable<IUserDefinedInternalForces> lstUserDefinedInternalForces)
		{
			if (lstUserDefinedInternalForces != null && lstUserDefinedInternalForces.Any())
			{
			}
		}


		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the first call has any effect; with disposing false the storage is not closed, but
		/// the object is still marked disposed.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					this.Close();
				}
				this.disposed = true;
			}
		}

		#endregion
		public void Commit()
		{
			{
				// Persists everything marked through Modify since the last commit, including newly
				// created indices.
				this.Storage.Commit();
			}
		}

		public void Close()
		{
			// Closing only an open storage lets Close run again, for example through Dispose,
			// without failing.
			if (this.Storage.IsOpened())
			{
				this.Storage.Close();
			}
		}

		static bool CheckVersion(UserDefinedInternalForcesStorage storage)
		{
			if (storage.version < 1)
				return false;
			return true;
		}

		static void RemoveExtremeCombiStorage(String storagePathName)
		{
			if (System.IO.File.Exists(storagePathName))
			{
				System.IO.File.Delete(storagePathName);
			}
		}

		/// <summary>
		/// Creates a unique-key index when the field is still null and marks the root modified so
		/// the new reference is saved. The ref parameter writes the index back into the caller's
		/// field.
		/// </summary>
		Index<int, UserDefinedInternalForcesItemCache> GetIndexItemCache(ref Index<int, UserDefinedInternalForcesItemCache> index)
		{
			if (index == null)
			{
				index = this.Storage.CreateIndex<int, UserDefinedInternalForcesItemCache>(true);
				this.Modify();
			}
			return index;
		}
		Index<int, ItemStateData> GetIndexItemState(ref Index<int, ItemStateData> index)
		{
			if (index == null)
			{
				index = this.Storage.CreateIndex<int, ItemStateData>(true);
				this.Modify();
			}
			return index;
		}

		/// <summary>
		/// Does not create the index, so a fresh storage reports false.
		/// </summary>
		internal bool IsAnyMember1DCache()
		{
			if (indexMembers1D == null)
				return false;
			return indexMembers1D.Any();
		}

		internal UserDefinedInternalForcesItemCache GetMember1DCache(int id)
		{

			var item = this.GetIndexItemCache(ref indexMembers1D).Get(id);
			if (item != null)
				return item;
			return null;
		}

		/// <summary>
		/// An existing entry with the same id is returned unchanged with ok false, so the caller
		/// can tell that its item was not stored. Otherwise ok is the result of Put.
		/// </summary>
		internal UserDefinedInternalForcesItemCache AddMember1DCache(UserDefinedInternalForcesItemCache item, out bool ok)
		{

			var index = this.GetIndexItemCache(ref indexMembers1D);
			var addItem = index.Get(item.Id);
			if (addItem != null)
			{
				ok = false;
				return addItem;
			}
			else
			{
				ok = index.Put(item.Id, item);
				this.Modify();
				return item;
			}
		}
		/// <summary>
		/// Returns the removed item, or null when the id is absent.
		/// </summary>
		internal UserDefinedInternalForcesItemCache RemoveMember1DCache(int id)
		{

			var index = this.GetIndexItemCache(ref indexMembers1D);
			var item = index.Get(id);
			if (item != null)
			{
				index.Remove(id, item);
				this.Modify();
				return item;
			}
			return null;
		}

		internal ItemStateData GetMember1DState(int id)
		{

			var item = this.GetIndexItemState(ref indexMembers1DState).Get(id);
			if (item != null)
				return item;
			return null;
		}
		/// <summary>
		/// Same add rule as AddMember1DCache, applied to the state index.
		/// </summary>
		internal ItemStateData AddMember1DState(ItemStateData item, out bool ok)
		{

			var index = this.GetIndexItemState(ref indexMembers1DState);
			var addItem = index.Get(item.Id);
			if (addItem != null)
			{
				ok = false;
				return addItem;
			}
			else
			{
				ok = index.Put(item.Id, item);
				this.Modify();
				return item;
			}
		}
		internal ItemStateData RemoveMember1DState(int id)
		{

			var index = this.GetIndexItemState(ref indexMembers1DState);
			var item = index.Get(id);
			if (item != null)
			{
				index.Remove(id, item);
				this.Modify();
				return item;
			}
			return null;
		}
	}
}
