using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin
{
	/// <summary>
	/// The link's access to the host's database. An object's key is its handle, or, for an object
	/// made by a connection, "connection handle;object handle" (IdentifierHelper.GetFilerObjHandler).
	/// </summary>
	internal class ModelClient
	{
		/// <summary>The object of the key (the object's own handle, after the connection's).</summary>
		public FilerObject GetItemByHandler(string handler)
		{
			string[] parts = handler.Split(';');
			return FilerObject.GetFilerObjectByHandle(parts[parts.Length - 1]);
		}

		/// <summary>The connection object of the key; null for a key without one.</summary>
		public FilerObject GetParentItemByHandler(string handler)
		{
			string[] parts = handler.Split(';');
			return parts.Length > 1 ? FilerObject.GetFilerObjectByHandle(parts[0]) : null;
		}

		public FilerObject GetItemByObjectId(ObjectId id) => DatabaseManager.Open(id);

		/// <summary>The connection object that made the element; null when none did.</summary>
		public FilerObject GetParentObject(ConstructionElement element) =>
			element.HasDrivingPassiveConstructionObject ? element.DrivingPassiveConstructionObject : null;

		/// <summary>The objects a connection object made.</summary>
		public List<FilerObject> GetChildsOfParent(FilerObject parent) =>
			parent is AutoConstructionObject connection ? connection.CreatedObjects.ToList() : new List<FilerObject>();

		/// <summary>The point of a connection's key "x;y;z" (model units).</summary>
		public Point3d GetPoint3D(string key)
		{
			double[] c = key.Split(';').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
			return new Point3d(c[0], c[1], c[2]);
		}
	}
}
