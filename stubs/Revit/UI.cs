// Stands in for the user interface API of the outside BIM host "Revit" (namespaces
// Autodesk.Revit.UI, .UI.Selection and Autodesk.Revit.Attributes): the application and active
// document as the host hands them to a command, the user's selection, external commands,
// applications and events. An external event's handler is run when it is raised (the host runs
// it on its own thread when idle).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
	public enum Result
	{
		Failed = -1,
		Succeeded = 0,
		Cancelled = 1,
	}

	public class UIDocument
	{
		public UIDocument(Document document) { Document = document; Selection = new Selection.Selection(document); }

		public Document Document { get; }

		public Selection.Selection Selection { get; }
	}

	public class UIApplication
	{
		public UIApplication(Document document) { ActiveUIDocument = new UIDocument(document); }

		public UIDocument ActiveUIDocument { get; }

		public ApplicationServices.Application Application { get; } = new ApplicationServices.Application();
	}

	public class ExternalCommandData
	{
		public ExternalCommandData(UIApplication application) { Application = application; }

		public UIApplication Application { get; }
	}

	public interface IExternalCommand
	{
		Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
	}

	public class UIControlledApplication
	{
	}

	public interface IExternalApplication
	{
		Result OnStartup(UIControlledApplication application);

		Result OnShutdown(UIControlledApplication application);
	}

	public class RibbonItem
	{
		public string Name { get; set; }
	}

	public interface IExternalEventHandler
	{
		void Execute(UIApplication app);

		string GetName();
	}

	/// <summary>An event a modeless add-in raises to have its handler run by the host.</summary>
	public class ExternalEvent
	{
		private readonly IExternalEventHandler handler;

		private ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }

		/// <summary>The application the host passes to the handlers.</summary>
		public static UIApplication Application { get; set; }

		public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);

		public ExternalEventRequest Raise()
		{
			if (Application == null)
			{
				return ExternalEventRequest.Denied;
			}

			handler.Execute(Application);
			return ExternalEventRequest.Accepted;
		}
	}

	public enum ExternalEventRequest
	{
		Accepted,
		Pending,
		Denied,
		TimedOut,
	}
}

namespace Autodesk.Revit.UI.Selection
{
	public enum ObjectType
	{
		Nothing,
		Element,
		PointOnElement,
	}

	/// <summary>The user's selection: PickObjects gives the elements the user picks (the ones set in Picked).</summary>
	public class Selection
	{
		private readonly Document document;

		internal Selection(Document document) { this.document = document; }

		public List<ElementId> Picked { get; } = new List<ElementId>();

		public ICollection<ElementId> GetElementIds() => Picked.ToList();

		public IList<Reference> PickObjects(ObjectType type, string prompt)
		{
			if (Picked.Count == 0)
			{
				throw new Exceptions.OperationCanceledException("Nothing picked");
			}

			return Picked.Select(id => new Reference(document.GetElement(id))).ToList();
		}
	}
}

namespace Autodesk.Revit.Exceptions
{
	public class OperationCanceledException : ApplicationException
	{
		public OperationCanceledException(string message) : base(message) { }
	}
}

namespace Autodesk.Revit.Attributes
{
	public enum TransactionMode
	{
		Manual,
		ReadOnly,
	}

	public enum RegenerationOption
	{
		Manual,
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class TransactionAttribute : Attribute
	{
		public TransactionAttribute(TransactionMode mode) { Mode = mode; }

		public TransactionMode Mode { get; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RegenerationAttribute : Attribute
	{
		public RegenerationAttribute(RegenerationOption option) { Option = option; }

		public RegenerationOption Option { get; }
	}
}
