// Stand-in for Perst's IPersistent and Persistent (the Perst object database): the base of every
// object stored by reference. The object keeps its storage and object id; Modify marks it to be
// passed to OnStore before the next commit writes it.
namespace Perst
{
	/// <summary>An object stored by reference in a storage.</summary>
	public interface IPersistent
	{
		int Oid { get; }

		Storage Storage { get; }

		void Modify();

		void Store();

		void Load();

		void Deallocate();

		bool IsRaw();

		bool IsPersistent();

		bool IsModified();

		void OnLoad();

		void OnStore();

		bool RecursiveLoading();
	}

	/// <summary>Base class of persistent objects.</summary>
	public class Persistent : IPersistent
	{
		[System.NonSerialized] private Storage storage;
		[System.NonSerialized] private int oid;
		[System.NonSerialized] private bool modified;

		public Persistent()
		{
		}

		public Persistent(Storage storage)
		{
			this.storage = storage;
		}

		/// <summary>Object id, 0 until the object is made persistent.</summary>
		public virtual int Oid => oid;

		public virtual Storage Storage => storage;

		/// <summary>Marks the object changed, so it is stored at the next commit.</summary>
		public virtual void Modify()
		{
			modified = true;
		}

		/// <summary>Makes the object persistent now; its state is written at the next commit.</summary>
		public virtual void Store()
		{
			if (storage != null)
			{
				storage.MakePersistent(this);
			}

			modified = true;
		}

		/// <summary>Objects stay in memory once read, so there is nothing left to load.</summary>
		public virtual void Load()
		{
		}

		/// <summary>Removes the object from its storage.</summary>
		public virtual void Deallocate()
		{
			if (storage != null && oid != 0)
			{
				storage.Forget(this);
			}

			oid = 0;
			modified = false;
		}

		public virtual bool IsRaw()
		{
			return false;
		}

		public virtual bool IsPersistent()
		{
			return oid != 0;
		}

		public virtual bool IsModified()
		{
			return modified;
		}

		/// <summary>Called after the object is read from the storage.</summary>
		public virtual void OnLoad()
		{
		}

		/// <summary>Called before a new or modified object is written.</summary>
		public virtual void OnStore()
		{
		}

		/// <summary>False asks that referenced objects are loaded only on demand.</summary>
		public virtual bool RecursiveLoading()
		{
			return true;
		}

		/// <summary>Shallow copy that is not yet persistent.</summary>
		public virtual object Clone()
		{
			var copy = (Persistent)MemberwiseClone();
			copy.oid = 0;
			copy.modified = true;
			return copy;
		}

		internal void AssignStorage(Storage s)
		{
			storage = s;
		}

		internal void AssignOid(int id)
		{
			oid = id;
		}

		internal void ClearModified()
		{
			modified = false;
		}

		/// <summary>Moves the state of a stand-in collection into stored fields before writing.</summary>
		internal virtual void PackForStore()
		{
		}

		/// <summary>Rebuilds a stand-in collection from its stored fields after reading.</summary>
		internal virtual void UnpackAfterLoad()
		{
		}
	}
}
