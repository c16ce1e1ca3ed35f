// Stands in for the database API of the outside BIM host "Revit" (namespace Autodesk.Revit.DB):
// the document and its elements, ids, categories, locations and curves, element collectors.
// Lengths in feet, as the host keeps them. The document lives in memory: Document.Add puts an
// element in with the next id.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public class ElementId : IEquatable<ElementId>
	{
		public static ElementId InvalidElementId { get; } = new ElementId(-1);

		public ElementId(int id) { IntegerValue = id; }

		public int IntegerValue { get; }

		public bool Equals(ElementId other) => other != null && other.IntegerValue == IntegerValue;

		public override bool Equals(object obj) => Equals(obj as ElementId);

		public override int GetHashCode() => IntegerValue;

		public override string ToString() => IntegerValue.ToString();
	}

	public class XYZ
	{
		public XYZ() { }

		public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

		public double X { get; }
		public double Y { get; }
		public double Z { get; }

		public double DistanceTo(XYZ other) => Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z));

		public XYZ Normalize()
		{
			double l = Math.Sqrt(X * X + Y * Y + Z * Z);
			return l == 0 ? this : new XYZ(X / l, Y / l, Z / l);
		}
	}

	public abstract class Curve
	{
		public abstract XYZ GetEndPoint(int index);
	}

	public class Line : Curve
	{
		private readonly XYZ start, end;

		private Line(XYZ start, XYZ end) { this.start = start; this.end = end; }

		public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);

		public override XYZ GetEndPoint(int index) => index == 0 ? start : end;

		public XYZ Direction => new XYZ(end.X - start.X, end.Y - start.Y, end.Z - start.Z).Normalize();
	}

	public class Location
	{
	}

	public class LocationPoint : Location
	{
		public XYZ Point { get; set; }
	}

	public class LocationCurve : Location
	{
		public LocationCurve(Curve curve) { Curve = curve; }

		public Curve Curve { get; }
	}

	public class BoundingBoxXYZ
	{
		public XYZ Min { get; set; } = new XYZ();
		public XYZ Max { get; set; } = new XYZ();
	}

	public class Options
	{
	}

	/// <summary>An element's geometry: here its box.</summary>
	public class GeometryElement
	{
		private readonly BoundingBoxXYZ box;

		public GeometryElement(BoundingBoxXYZ box) { this.box = box; }

		public BoundingBoxXYZ GetBoundingBox() => box;
	}

	public class Element
	{
		public ElementId Id { get; internal set; } = ElementId.InvalidElementId;

		public string UniqueId { get; } = Guid.NewGuid().ToString();

		public virtual string Name { get; set; }

		public Document Document { get; internal set; }

		public Location Location { get; set; }

		/// <summary>The element's box (feet).</summary>
		public BoundingBoxXYZ BoundingBox { get; set; } = new BoundingBoxXYZ();

		public GeometryElement get_Geometry(Options options) => new GeometryElement(BoundingBox);

		/// <summary>The unique id of the steel fabrication object that details this element (none: empty).</summary>
		public Guid FabricationUniqueId { get; set; }
	}

	public class FamilyInstance : Element
	{
		public Structure.AnalyticalModel AnalyticalModel { get; set; }

		public Structure.AnalyticalModel GetAnalyticalModel() => AnalyticalModel;
	}

	public enum BuiltInCategory
	{
		OST_LoadCases = -2000990,
		OST_StructuralFraming = -2001320,
		OST_StructConnections = -2001070,
	}

	public class Category
	{
		public ElementId Id { get; internal set; }

		public string Name { get; set; }

		public CategoryNameMap SubCategories { get; } = new CategoryNameMap();
	}

	/// <summary>Sub-categories by name.</summary>
	public class CategoryNameMap : IEnumerable
	{
		private readonly List<Category> items = new List<Category>();

		internal void Add(Category c) => items.Add(c);

		public CategoryNameMapIterator GetEnumerator() => new CategoryNameMapIterator(items);

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class CategoryNameMapIterator : IEnumerator
	{
		private readonly List<Category> items;
		private int index = -1;

		internal CategoryNameMapIterator(List<Category> items) { this.items = items; }

		public object Current => index >= 0 && index < items.Count ? items[index] : null;

		public bool MoveNext() => ++index < items.Count;

		public void Reset() => index = -1;
	}

	public class Categories
	{
		private readonly Dictionary<BuiltInCategory, Category> categories = new Dictionary<BuiltInCategory, Category>();

		public Category this[BuiltInCategory builtIn]
		{
			get
			{
				if (!categories.TryGetValue(builtIn, out Category c))
				{
					categories[builtIn] = c = new Category { Id = new ElementId((int)builtIn), Name = builtIn.ToString() };
				}

				return c;
			}
		}
	}

	public class Settings
	{
		public Categories Categories { get; } = new Categories();
	}

	public class Reference
	{
		public Reference(Element element) { ElementId = element.Id; }

		public ElementId ElementId { get; }
	}

	public class ElementSet
	{
	}

	/// <summary>A model of the host in memory.</summary>
	public class Document
	{
		private readonly List<Element> elements = new List<Element>();
		private int nextId = 1000;

		public string PathName { get; set; } = string.Empty;

		public string Title => System.IO.Path.GetFileNameWithoutExtension(PathName);

		public Settings Settings { get; } = new Settings();

		/// <summary>Puts an element into the document with the next id.</summary>
		public T Add<T>(T element) where T : Element
		{
			element.Id = new ElementId(nextId++);
			element.Document = this;
			elements.Add(element);
			return element;
		}

		/// <summary>Adds a sub-category of the built-in category (with the next id).</summary>
		public Category AddSubCategory(BuiltInCategory parent, string name)
		{
			var c = new Category { Id = new ElementId(nextId++), Name = name };
			Settings.Categories[parent].SubCategories.Add(c);
			return c;
		}

		internal IEnumerable<Element> Elements => elements;

		public Element GetElement(ElementId id) => elements.FirstOrDefault(e => e.Id.Equals(id));

		public Element GetElement(Reference reference) => reference == null ? null : GetElement(reference.ElementId);
	}

	public class FilteredElementCollector : IEnumerable<Element>
	{
		private IEnumerable<Element> elements;

		public FilteredElementCollector(Document document) { elements = document.Elements; }

		public FilteredElementCollector OfClass(Type type)
		{
			elements = elements.Where(type.IsInstanceOfType).ToList();
			return this;
		}

		public IList<Element> ToElements() => elements.ToList();

		public IEnumerator<Element> GetEnumerator() => elements.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public enum TransactionStatus
	{
		Uninitialized,
		Started,
		Committed,
		RolledBack,
	}

	public class Transaction : IDisposable
	{
		public Transaction(Document document, string name) { }

		public TransactionStatus Start() => TransactionStatus.Started;

		public TransactionStatus Commit() => TransactionStatus.Committed;

		public void Dispose() { }
	}
}

namespace Autodesk.Revit.DB.Analysis
{
}

namespace Autodesk.Revit.ApplicationServices
{
	public class Application
	{
		public string VersionNumber { get; set; } = "2024";
	}
}
