using GALVENO.DataModel;
using Perst;

namespace SyneLin.IdeaProject
{
	/// <summary>
	/// The database of a project's structural model: a Perst storage file whose root is the
	/// container storage of the model's items.
	/// </summary>
	internal class PerstRepository : IRepository
	{
		private readonly Storage db = StorageFactory.Instance.CreateStorage();

		public PerstRepository(string fileName)
		{
			db.Open(fileName, 1 << 20);
			if (db.Root == null)
			{
				db.Root = new ContainerStorage(db);
			}
		}

		public IContainerStorage ContStorage => (IContainerStorage)db.Root;

		/// <summary>
		/// The database, for the persistent items made outside the containers.
		/// </summary>
		public Storage Storage => db;

		public bool IsOpened() => db.IsOpened();

		public void Commit() => ContStorage.Commit();

		public void Close() => db.Close();

		public void Modify(object obj) => ((IPersistent)obj).Modify();
	}
}
