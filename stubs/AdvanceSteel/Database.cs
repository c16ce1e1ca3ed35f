// Stands in for the object database of the outside steel-detailing host (AdvanceSteel): the
// filer objects (namespace Autodesk.AdvanceSteel.CADAccess), their ids and handles
// (Autodesk.AdvanceSteel.CADLink.Database), the open drawing (Autodesk.AdvanceSteel.DocumentManagement)
// and the base classes of the construction objects (Autodesk.AdvanceSteel.ConstructionTypes). The
// model lives in memory: DatabaseManager.Add puts an object in, with a new handle.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.CADLink.Database
{
	/// <summary>The id of an object of the database: its handle.</summary>
	public class ObjectId : IEquatable<ObjectId>
	{
		public ObjectId(string handle) { Handle = handle; }

		public string Handle { get; }

		/// <summary>The id in the CAD program's own database (the handle read as hexadecimal).</summary>
		public long AsOldId() => Convert.ToInt64(Handle, 16);

		public bool Equals(ObjectId other) => other != null && other.Handle == Handle;

		public override bool Equals(object obj) => Equals(obj as ObjectId);

		public override int GetHashCode() => Handle?.GetHashCode() ?? 0;

		public override string ToString() => Handle;
	}
}

namespace Autodesk.AdvanceSteel.CADAccess
{
	/// <summary>An object of the host's database.</summary>
	public abstract class FilerObject
	{
		public enum eObjectType
		{
			kUnknown,
			kBeam,
			kStraightBeam,
			kBentBeam,
			kPolyBeam,
			kAnyPlate,
			kPlate,
			kCurvedPlate,
			kFoldedPlate,
			kFolded_Plate,
			kPlateFold,
			kScrewBoltPattern,
			kFinitRectScrewBoltPattern,
			kInfinitRectScrewBoltPattern,
			kInfinitMidScrewBoltPattern,
			kCircleScrewBoltPattern,
			kUserAutoScrewBoltPattern,
			kAnchorPattern,
			kAnchorBoltGridPattern,
			kBoltGridPattern,
			kBoltGridTemplateSetRectangular,
			kBoltGridTemplateSetCircular,
			kBoltGridTemplateSetRadial,
			kBoltGridTemplateSetComposite,
			kBoltGridTemplateSetRectangularBasePlate,
			kBoltGridTemplateSetEndplate,
			kWeld,
			kWeldPoint,
			kWeldSeam,
			kWeldBuiltUpMember,
			kFootingIsolated,
			kBeamMultiContourNotch,
			kBeamShortening,
			kBeamNotchEx,
			kBeamNotch2Ex,
			kAutoConstructionObject,
			kUserAutoConstructionObject,
			kPassiveConstructionObject,
			kConstructionHelper,
		}

		/// <summary>The object's kind.</summary>
		public abstract eObjectType Type();

		/// <summary>The object is of the kind, or the kind is one its kind belongs to (any beam, any plate).</summary>
		public bool IsKindOf(eObjectType kind) => Type() == kind || Kinds.Contains(kind);

		/// <summary>The general kinds this object belongs to.</summary>
		protected virtual eObjectType[] Kinds => new eObjectType[0];

		/// <summary>The object's number in the model (the host's "AS id").</summary>
		public long ASId { get; set; }

		/// <summary>The object's handle (hexadecimal), given when it is added to the database.</summary>
		public string Handle { get; internal set; }

		/// <summary>The object's unique id, shared with the BIM host's element that it details.</summary>
		public Guid UniqueId { get; set; } = Guid.NewGuid();

		public Guid GetUniqueId() => UniqueId;

		public ObjectId GetObjectId() => Handle == null ? null : new ObjectId(Handle);

		public static FilerObject GetFilerObjectByHandle(string handle) => DatabaseManager.Find(handle);

		/// <summary>True while the host shows the object highlighted.</summary>
		public bool IsHighlighted { get; private set; }

		public void Highlight() => IsHighlighted = true;

		public void Unhighlight() => IsHighlighted = false;
	}

	/// <summary>The database of the current drawing.</summary>
	public static class DatabaseManager
	{
		private static readonly Dictionary<string, FilerObject> objects = new Dictionary<string, FilerObject>();
		private static long nextHandle = 0x100;
		private static long nextASId = 1;

		/// <summary>Adds an object to the database: it gets the next handle and, when it has none, the next AS id.</summary>
		public static T Add<T>(T obj) where T : FilerObject
		{
			obj.Handle = (nextHandle++).ToString("X");
			if (obj.ASId == 0)
			{
				obj.ASId = nextASId++;
			}

			objects.Add(obj.Handle, obj);
			return obj;
		}

		/// <summary>Empties the database (a new drawing).</summary>
		public static void Clear()
		{
			objects.Clear();
			nextHandle = 0x100;
			nextASId = 1;
		}

		internal static FilerObject Find(string handle)
		{
			if (handle == null)
			{
				return null;
			}

			objects.TryGetValue(handle, out FilerObject obj);
			return obj;
		}

		internal static IEnumerable<FilerObject> All => objects.Values;

		public static FilerObject Open(ObjectId id) => id == null ? null : Find(id.Handle);

		/// <summary>The ids of the model's objects, in the order they were added.</summary>
		public static void GetModelObjectIds(out ObjectId[] ids)
		{
			ids = objects.Values.Select(o => o.GetObjectId()).ToArray();
		}

		/// <summary>The id of the object's representation in the CAD program's database (its own handle here).</summary>
		public static ObjectId GetReprId(FilerObject obj) => obj?.GetObjectId();
	}

	/// <summary>The host's transactions over its database; nothing is undone here.</summary>
	public static class TransactionManager
	{
		public static Transaction StartTransaction() => new Transaction();
	}

	public class Transaction : IDisposable
	{
		public bool Committed { get; private set; }

		public void Commit() => Committed = true;

		public void Dispose() { }
	}
}

namespace Autodesk.AdvanceSteel.DocumentManagement
{
	/// <summary>The open drawings; there is one, with the one database of DatabaseManager.</summary>
	public static class DocumentManager
	{
		private static int locks;

		public static Document GetCurrentDocument() => Document.Current;

		public static void LockCurrentDocument() => locks++;

		public static void UnlockCurrentDocument() => locks--;

		public static bool IsLocked => locks > 0;
	}

	public class Document
	{
		internal static readonly Document Current = new Document();

		public OpenDatabase CurrentDatabase { get; } = new OpenDatabase();
	}

	public class OpenDatabase
	{
		public UidDictionary getUidDictionary() => new UidDictionary();
	}

	/// <summary>The objects' unique ids to their handles.</summary>
	public class UidDictionary
	{
		public string GetHandle(Guid uid) => DatabaseManager.All.FirstOrDefault(o => o.UniqueId == uid)?.Handle;
	}
}

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	/// <summary>An object of the model that the host builds (beam, plate, bolts, weld, feature).</summary>
	public abstract class ConstructionElement : FilerObject
	{
		/// <summary>The connection (joint) object that made this object, if any.</summary>
		public ConstructionElement DrivingPassiveConstructionObject { get; set; }

		public bool HasDrivingPassiveConstructionObject => DrivingPassiveConstructionObject != null;
	}

	/// <summary>An object placed in a coordinate system.</summary>
	public abstract class ActiveConstructionElement : ConstructionElement
	{
		public Matrix3d CS { get; set; } = new Matrix3d();
	}

	/// <summary>A part that can be connected to other parts (by bolts, welds).</summary>
	public abstract class AtomicElement : ActiveConstructionElement
	{
		public enum eAssemblyLocation
		{
			kInShop,
			kOnSite,
			kFabrication,
			kUnknown,
		}

		public eAssemblyLocation AssemblyLocation { get; set; } = eAssemblyLocation.kInShop;

		/// <summary>The objects this one connects (a bolt pattern's or weld's parts).</summary>
		public List<ObjectId> ConnectedObjects { get; } = new List<ObjectId>();

		public void GetConnectedObjects(out IEnumerable<ObjectId> objectIds, eAssemblyLocation location)
		{
			objectIds = ConnectedObjects.ToList();
		}
	}

	/// <summary>A connection object of the host that drives others.</summary>
	public class PassiveConstructionObject : ConstructionElement
	{
		public override eObjectType Type() => eObjectType.kPassiveConstructionObject;
	}

	/// <summary>A connection (joint) made by the host's connection tools: its centre, its input objects (drivers) and what it made.</summary>
	public class AutoConstructionObject : ConstructionElement
	{
		public Point3d CenterPoint { get; set; } = new Point3d();

		public List<ObjectId> Drivers { get; } = new List<ObjectId>();

		public List<FilerObject> CreatedObjects { get; } = new List<FilerObject>();

		/// <summary>Makes the object part of this connection: it is created by it and driven by it.</summary>
		public T Create<T>(T obj) where T : FilerObject
		{
			CreatedObjects.Add(obj);
			if (obj is ConstructionElement element)
			{
				element.DrivingPassiveConstructionObject = this;
			}

			return obj;
		}

		public override eObjectType Type() => eObjectType.kAutoConstructionObject;
	}

	/// <summary>A connection made by a connection tool the user runs.</summary>
	public class UserAutoConstructionObject : AutoConstructionObject
	{
		public override eObjectType Type() => eObjectType.kUserAutoConstructionObject;
	}
}
