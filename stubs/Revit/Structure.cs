// Stands in for the structural API of the outside BIM host "Revit" (namespaces
// Autodesk.Revit.DB.Structure, .Steel and .ResultsBuilder, and the steel fabrication link
// Autodesk.SteelConnectionsDB): load natures, cases and combinations, analytical models, steel
// connections, the link of elements to the steel fabrication objects, and the results packages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
	public class AnalyticalModel
	{
		public AnalyticalModel(Curve curve) { Curve = curve; }

		public Curve Curve { get; }

		public Curve GetCurve() => Curve;
	}

	/// <summary>The kind of a load nature.</summary>
	public enum LoadCaseCategory
	{
		Dead,
		Live,
		Wind,
		Snow,
		RoofLive,
		Accidental,
		Temperature,
		Seismic,
		Other,
	}

	public class LoadNature : Element
	{
	}

	public class LoadCase : Element
	{
		/// <summary>The load case's sub-category (one of the load cases category's).</summary>
		public ElementId SubcategoryId { get; set; } = ElementId.InvalidElementId;

		public ElementId NatureId { get; set; } = ElementId.InvalidElementId;
	}

	public class LoadComponent
	{
		public LoadComponent(ElementId loadCaseOrCombinationId, double factor)
		{
			LoadCaseOrCombinationId = loadCaseOrCombinationId;
			Factor = factor;
		}

		public ElementId LoadCaseOrCombinationId { get; }

		public double Factor { get; }
	}

	public class LoadCombination : Element
	{
		public List<LoadComponent> Components { get; } = new List<LoadComponent>();

		public IList<LoadComponent> GetComponents() => Components.ToList();
	}

	/// <summary>A steel connection of the host: its origin and the elements it joins.</summary>
	public class StructuralConnectionHandler : Element
	{
		public XYZ Origin { get; set; } = new XYZ();

		public List<ElementId> ConnectedElementIds { get; } = new List<ElementId>();

		public XYZ GetOrigin() => Origin;

		public IList<ElementId> GetConnectedElementIds() => ConnectedElementIds.ToList();
	}
}

namespace Autodesk.Revit.DB.Steel
{
	/// <summary>The steel fabrication data of an element: the unique id of its fabrication object.</summary>
	public class SteelElementProperties
	{
		private SteelElementProperties(Guid uniqueId) { UniqueID = uniqueId; }

		public Guid UniqueID { get; }

		/// <summary>The element's fabrication data; null while it has none.</summary>
		public static SteelElementProperties GetSteelElementProperties(Element element) =>
			element == null || element.FabricationUniqueId == Guid.Empty ? null : new SteelElementProperties(element.FabricationUniqueId);

		/// <summary>Gives the elements fabrication data: each without one gets a new unique id.</summary>
		public static void AddFabricationInformationForRevitElements(Document document, IList<ElementId> ids)
		{
			foreach (var id in ids)
			{
				var element = document.GetElement(id);
				if (element != null && element.FabricationUniqueId == Guid.Empty)
				{
					element.FabricationUniqueId = Guid.NewGuid();
				}
			}
		}

		public static Guid GetFabricationUniqueID(Document document, Reference reference) =>
			document.GetElement(reference)?.FabricationUniqueId ?? Guid.Empty;

		/// <summary>A reference to the element whose fabrication object has the unique id (null: none).</summary>
		public static Reference GetReference(Document document, Guid fabricationUniqueId)
		{
			var element = new FilteredElementCollector(document).FirstOrDefault(e => e.FabricationUniqueId == fabricationUniqueId && fabricationUniqueId != Guid.Empty);
			return element == null ? null : new Reference(element);
		}
	}
}

namespace Autodesk.Revit.DB.ResultsBuilder
{
	public enum ResultsStatus
	{
		Up_To_Date,
		Stale,
		Invalid,
	}

	public enum UnitsSystem
	{
		SI,
		Imperial,
	}

	public enum LinearResultType
	{
		Normal,
		Sheary,
		Shearz,
		Momentx,
		Momenty,
		Momentz,
	}

	public class LineGraphParameters
	{
		public LineGraphParameters(UnitsSystem units) { Units = units; }

		public UnitsSystem Units { get; }
	}

	/// <summary>A point of a result diagram: U along the element, V the value.</summary>
	public class LineGraphPoint
	{
		public LineGraphPoint(double u, double v) { U = u; V = v; }

		public double U { get; }

		public double V { get; }
	}

	/// <summary>A result diagram of one element, load case and result type.</summary>
	public class LineGraph
	{
		public ElementId ElementId { get; set; }

		public ElementId LoadId { get; set; }

		public LinearResultType ResultType { get; set; }

		public List<LineGraphPoint> Points { get; set; } = new List<LineGraphPoint>();
	}

	/// <summary>A package of results kept in the document.</summary>
	public class ResultsPackage
	{
		public ResultsStatus Status { get; set; } = ResultsStatus.Up_To_Date;

		public List<LineGraph> Graphs { get; } = new List<LineGraph>();

		public ResultsStatus GetResultsStatus() => Status;

		/// <summary>The diagrams of the elements, load cases and result types asked for.</summary>
		public IList<LineGraph> GetLineGraphs(IList<ElementId> elementIds, IList<ElementId> loadIds, IList<LinearResultType> resultTypes, LineGraphParameters parameters) =>
			Graphs.Where(g => elementIds.Contains(g.ElementId) && loadIds.Contains(g.LoadId) && resultTypes.Contains(g.ResultType)).ToList();
	}

	/// <summary>The results packages of a document.</summary>
	public class ResultsAccess
	{
		private static readonly Dictionary<Document, ResultsAccess> byDocument = new Dictionary<Document, ResultsAccess>();

		public List<ResultsPackage> ResultsPackages { get; } = new List<ResultsPackage>();

		public static ResultsAccess CreateResultsAccess(Document document)
		{
			if (!byDocument.TryGetValue(document, out ResultsAccess access))
			{
				byDocument[document] = access = new ResultsAccess();
			}

			return access;
		}
	}
}

namespace Autodesk.SteelConnectionsDB
{
	/// <summary>A transaction over the steel fabrication database of a document; nothing is undone here.</summary>
	public class FabricationTransaction : IDisposable
	{
		public FabricationTransaction(Autodesk.Revit.DB.Document document, bool writable, string name)
		{
			Name = name;
		}

		public string Name { get; }

		public bool Committed { get; private set; }

		public void Commit() => Committed = true;

		public void Dispose() { }
	}
}
