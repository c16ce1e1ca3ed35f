// Stands in for the .NET API of the outside CAD host "AutoCAD" as the AdvanceSteel add-in of
// 118_PrideZa calls it: the application with its open document (its editor and transaction
// manager), the drawing database's entities by id, the geometry's identity matrix. The drawing
// database keeps one entity per id, made when first opened (the steel host's objects are custom
// entities of the drawing); an entity keeps whether it is highlighted.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
	/// <summary>A wrapper of a native object of the host.</summary>
	public abstract class DisposableWrapper : IDisposable
	{
		public bool IsDisposed { get; private set; }

		public void Dispose() => IsDisposed = true;
	}
}

namespace Autodesk.AutoCAD.Geometry
{
	public struct Matrix3d
	{
		private readonly double[] values;

		private Matrix3d(double[] values) { this.values = values; }

		public static Matrix3d Identity => new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });

		public double this[int row, int column] => (values ?? Identity.values)[row * 4 + column];

		public bool IsIdentity
		{
			get
			{
				for (int r = 0; r < 4; r++)
				{
					for (int c = 0; c < 4; c++)
					{
						if (this[r, c] != (r == c ? 1 : 0))
						{
							return false;
						}
					}
				}

				return true;
			}
		}
	}
}

namespace Autodesk.AutoCAD.DatabaseServices
{
	public enum OpenMode
	{
		ForRead,
		ForWrite,
		ForNotify,
	}

	public struct ObjectId
	{
		public ObjectId(long oldId) { OldId = oldId; }

		public long OldId { get; }

		public bool IsNull => OldId == 0;
	}

	public class DBObject : Runtime.DisposableWrapper
	{
		public ObjectId ObjectId { get; internal set; }
	}

	/// <summary>An entity of the drawing.</summary>
	public class Entity : DBObject
	{
		public bool IsHighlighted { get; private set; }

		public void Highlight() => IsHighlighted = true;

		public void Unhighlight() => IsHighlighted = false;
	}

	/// <summary>The entities of the drawing by their ids.</summary>
	public class Database
	{
		private readonly Dictionary<long, Entity> entities = new Dictionary<long, Entity>();

		public Entity GetEntity(ObjectId id)
		{
			if (!entities.TryGetValue(id.OldId, out Entity entity))
			{
				entities[id.OldId] = entity = new Entity { ObjectId = id };
			}

			return entity;
		}
	}

	public class Transaction : Runtime.DisposableWrapper
	{
		private readonly Database database;

		internal Transaction(Database database) { this.database = database; }

		public bool Committed { get; private set; }

		public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) => id.IsNull ? null : database.GetEntity(id);

		public void Commit() => Committed = true;
	}

	public class TransactionManager
	{
		private readonly Database database;

		internal TransactionManager(Database database) { this.database = database; }

		public Transaction StartTransaction() => new Transaction(database);
	}
}

namespace Autodesk.AutoCAD.EditorInput
{
	public class Editor
	{
		public Geometry.Matrix3d CurrentUserCoordinateSystem { get; set; } = Geometry.Matrix3d.Identity;

		public int Regenerations { get; private set; }

		public void Regen() => Regenerations++;
	}
}

namespace Autodesk.AutoCAD.ApplicationServices
{
	/// <summary>An open drawing: its database, editor and transactions.</summary>
	public class Document
	{
		public Document(string name)
		{
			Name = name;
			TransactionManager = new DatabaseServices.TransactionManager(Database);
		}

		public string Name { get; }

		public DatabaseServices.Database Database { get; } = new DatabaseServices.Database();

		public EditorInput.Editor Editor { get; } = new EditorInput.Editor();

		public DatabaseServices.TransactionManager TransactionManager { get; }
	}

	public class DocumentCollection
	{
		public Document MdiActiveDocument { get; set; }
	}
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
	public static class Application
	{
		public static ApplicationServices.DocumentCollection DocumentManager { get; } = new ApplicationServices.DocumentCollection();

		/// <summary>The host's version (24.3: the 2024 release).</summary>
		public static Version Version { get; set; } = new Version(24, 3);

		public static int ScreenUpdates { get; private set; }

		public static void UpdateScreen() => ScreenUpdates++;
	}
}
