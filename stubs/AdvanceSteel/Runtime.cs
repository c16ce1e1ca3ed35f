// Stands in for the command runtime of the outside steel-detailing host (AdvanceSteel): the
// attributes that register an add-in's commands (Autodesk.AdvanceSteel.Runtime), the host's own
// command line (Autodesk.AdvanceSteel.Application.CastorCommand) and its user interaction
// (selected objects, messages; Autodesk.AdvanceSteel.CADAccess.UserInteraction).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.Runtime
{
	[Flags]
	public enum CommandFlags
	{
		Modal = 0,
		Transparent = 1,
		UsePickSet = 2,
		Redraw = 4,
		NoInternalLock = 8,
	}

	/// <summary>Marks a method as a command of the host: its group, global and local names.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class CommandMethodAttribute : Attribute
	{
		public CommandMethodAttribute(string groupName, string globalName, string localizedNameId, CommandFlags flags)
		{
			GroupName = groupName;
			GlobalName = globalName;
			LocalizedNameId = localizedNameId;
			Flags = flags;
		}

		public string GroupName { get; }

		public string GlobalName { get; }

		public string LocalizedNameId { get; }

		public CommandFlags Flags { get; }
	}
}

namespace Autodesk.AdvanceSteel.Application
{
	/// <summary>The host's command line: the commands run, in order.</summary>
	public static class CastorCommand
	{
		private static readonly List<string> commands = new List<string>();

		public static IReadOnlyList<string> Commands
		{
			get { lock (commands) { return commands.ToList(); } }
		}

		public static void RunCommand(string command)
		{
			lock (commands)
			{
				commands.Add(command);
			}
		}
	}
}

namespace Autodesk.AdvanceSteel.CADAccess
{
	/// <summary>The user's side of the host: the objects selected and the messages printed.</summary>
	public static class UserInteraction
	{
		public static List<ObjectId> SelectedObjects { get; } = new List<ObjectId>();

		public static List<string> Messages { get; } = new List<string>();

		public static List<ObjectId> getSelectedObjects() => SelectedObjects.ToList();

		public static void PrintMess(string message) => Messages.Add(message);
	}
}
