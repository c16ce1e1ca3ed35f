// Stand-in for Perst's Storage, StorageFactory, TransactionMode, ClassLoader and StorageError
// (the Perst embedded object database, which no package registry serves). The whole object graph
// reachable from the root is kept in memory and written to the storage file on Commit and Close;
// Open reads it back, Rollback reads the last committed state back into the same objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Perst.Impl;

namespace Perst
{
	/// <summary>Mode of a per-thread transaction.</summary>
	public enum TransactionMode
	{
		Exclusive,
		Cooperative,
		Shared
	}

	/// <summary>Resolves a stored class name to a type before the default resolution.</summary>
	public interface ClassLoader
	{
		Type LoadClass(string name);
	}

	/// <summary>Error raised by the storage.</summary>
	public class StorageError : Exception
	{
		public StorageError(string message) : base(message) { }

		public StorageError(string message, Exception inner) : base(message, inner) { }
	}

	/// <summary>Creates storages.</summary>
	public class StorageFactory
	{
		private static readonly StorageFactory instance = new StorageFactory();

		public static StorageFactory Instance => instance;

		public Storage CreateStorage()
		{
			return new StorageImpl();
		}
	}

	/// <summary>An object database file with one root object.</summary>
	public class Storage
	{
		private readonly object sync = new object();
		private readonly Dictionary<int, object> objects = new Dictionary<int, object>();
		private readonly Hashtable properties = new Hashtable();
		private readonly ThreadLocal<int> transactionDepth = new ThreadLocal<int>();
		private readonly ThreadLocal<TransactionMode> transactionMode = new ThreadLocal<TransactionMode>();
		private FileStream file;
		private object root;
		private int nextOid = 1;
		private bool opened;

		internal Storage() { }

		/// <summary>Class loader asked first for every class name read from the file.</summary>
		public ClassLoader Loader { get; set; }

		public object Root
		{
			get { return root; }
			set
			{
				root = value;
				if (value is Persistent p)
				{
					MakePersistent(p);
				}
			}
		}

		public void SetProperty(string name, object value)
		{
			properties[name] = value;
		}

		public void SetProperties(Hashtable props)
		{
			foreach (DictionaryEntry e in props)
			{
				properties[e.Key] = e.Value;
			}
		}

		/// <summary>Opens (or creates) the file; an existing file's root is read back. An unreadable
		/// file throws StorageError.</summary>
		public void Open(string filePath, long pagePoolSize)
		{
			if (opened)
			{
				throw new StorageError("Storage already opened");
			}

			try
			{
				file = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
			}
			catch (Exception ex)
			{
				throw new StorageError("Failed to open database file " + filePath, ex);
			}

			opened = true;
			root = null;
			objects.Clear();
			nextOid = 1;
			if (file.Length > 0)
			{
				try
				{
					ReadFile(false);
				}
				catch (Exception ex)
				{
					// The storage stays open with no root, so a caller that goes on gets an empty
					// database whose next commit replaces the unreadable file.
					root = null;
					objects.Clear();
					nextOid = 1;
					throw ex as StorageError ?? new StorageError("Database file " + filePath + " is corrupted", ex);
				}
			}
		}

		public bool IsOpened()
		{
			return opened;
		}

		/// <summary>Commits and closes the file.</summary>
		public void Close()
		{
			if (!opened)
			{
				throw new StorageError("Storage not opened");
			}

			Commit();
			file.Dispose();
			file = null;
			opened = false;
		}

		/// <summary>Writes the graph reachable from the root to the file; a graph the file already
		/// holds is not written again (a transaction that changed nothing leaves the file as it is).</summary>
		public void Commit()
		{
			CheckOpened();
			lock (sync)
			{
				var buffer = new MemoryStream();
				WriteGraph(buffer);
				if (FileHolds(buffer))
				{
					return;
				}

				file.SetLength(0);
				file.Position = 0;
				buffer.WriteTo(file);
				file.Flush(true);
			}
		}

		/// <summary>Writes the objects changed so far to the file, as Commit does.</summary>
		public void Flush()
		{
			Commit();
		}

		private bool FileHolds(MemoryStream buffer)
		{
			if (file.Length != buffer.Length)
			{
				return false;
			}

			var content = new byte[file.Length];
			file.Position = 0;
			int read = 0;
			while (read < content.Length)
			{
				int n = file.Read(content, read, content.Length - read);
				if (n == 0)
				{
					return false;
				}

				read += n;
			}

			var bytes = buffer.GetBuffer();
			for (int i = 0; i < content.Length; i++)
			{
				if (content[i] != bytes[i])
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>Drops the changes since the last commit: every stored object gets its committed
		/// field values back, and the root is the committed one.</summary>
		public void Rollback()
		{
			CheckOpened();
			lock (sync)
			{
				if (file.Length == 0)
				{
					root = null;
					objects.Clear();
					nextOid = 1;
					return;
				}

				ReadFile(true);
			}
		}

		/// <summary>Writes the current graph to the stream.</summary>
		public void Backup(Stream stream)
		{
			CheckOpened();
			lock (sync)
			{
				WriteGraph(stream);
			}
		}

		public void BeginThreadTransaction(TransactionMode mode)
		{
			if (transactionDepth.Value == 0)
			{
				transactionMode.Value = mode;
				if (mode == TransactionMode.Exclusive)
				{
					Monitor.Enter(sync);
				}
			}

			transactionDepth.Value++;
		}

		/// <summary>Ends the thread's transaction; the outermost end of a writing transaction
		/// commits.</summary>
		public void EndThreadTransaction()
		{
			EndThreadTransaction(false);
		}

		/// <summary>Ends the whole thread transaction and drops its changes.</summary>
		public void RollbackThreadTransaction()
		{
			EndThreadTransaction(true);
		}

		private void EndThreadTransaction(bool rollback)
		{
			if (transactionDepth.Value == 0)
			{
				throw new StorageError("No thread transaction is active");
			}

			transactionDepth.Value = rollback ? 0 : transactionDepth.Value - 1;
			if (transactionDepth.Value > 0)
			{
				return;
			}

			var mode = transactionMode.Value;
			try
			{
				if (rollback)
				{
					Rollback();
				}
				else if (mode != TransactionMode.Shared)
				{
					Commit();
				}
			}
			finally
			{
				if (mode == TransactionMode.Exclusive)
				{
					Monitor.Exit(sync);
				}
			}
		}

		/// <summary>Every object stays in memory, so loading has nothing left to do.</summary>
		public void Load(object obj)
		{
		}

		public IPersistentMap<K, V> CreateMap<K, V>() where V : class
		{
			return new PersistentMap<K, V>(this);
		}

		public Index<K, V> CreateIndex<K, V>(bool unique) where V : class
		{
			return new BtreeIndex<K, V>(this, unique);
		}

		public Link<T> CreateLink<T>() where T : class
		{
			return new LinkImpl<T>();
		}

		public IPersistentList<T> CreateScalableList<T>() where T : class
		{
			return new PersistentListImpl<T>(this);
		}

		public SpatialIndex<T> CreateSpatialIndex<T>() where T : class
		{
			return new SpatialIndexImpl<T>(this);
		}

		internal void MakePersistent(Persistent obj)
		{
			obj.AssignStorage(this);
			if (obj.Oid == 0)
			{
				int oid = Interlocked.Increment(ref nextOid) - 1;
				obj.AssignOid(oid);
				lock (objects)
				{
					objects[oid] = obj;
				}
			}
		}

		internal void Forget(Persistent obj)
		{
			lock (objects)
			{
				objects.Remove(obj.Oid);
			}
		}

		internal Type ResolveType(string fullName, string assemblyQualifiedName)
		{
			Type type = Loader?.LoadClass(fullName);
			if (type != null)
			{
				return type;
			}

			type = Type.GetType(assemblyQualifiedName, false);
			if (type != null)
			{
				return type;
			}

			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(fullName, false);
				if (type != null)
				{
					return type;
				}
			}

			throw new StorageError("Class " + fullName + " not found");
		}

		private void WriteGraph(Stream stream)
		{
			var writer = new GraphWriter(this);
			writer.Write(stream, root);
			lock (objects)
			{
				objects.Clear();
				foreach (var p in writer.PersistentObjects)
				{
					objects[p.Oid] = p;
				}
			}
		}

		private void ReadFile(bool inPlace)
		{
			file.Position = 0;
			var buffer = new MemoryStream();
			file.CopyTo(buffer);
			buffer.Position = 0;

			var reader = new GraphReader(this, inPlace ? new Dictionary<int, object>(objects) : new Dictionary<int, object>());
			root = reader.Read(buffer, out int storedNextOid);
			nextOid = Math.Max(storedNextOid, nextOid);
			lock (objects)
			{
				objects.Clear();
				foreach (var p in reader.PersistentObjects)
				{
					objects[p.Oid] = p;
				}
			}

			reader.RunOnLoad();
		}

		internal int NextOid => nextOid;

		private void CheckOpened()
		{
			if (!opened)
			{
				throw new StorageError("Storage not opened");
			}
		}
	}
}
