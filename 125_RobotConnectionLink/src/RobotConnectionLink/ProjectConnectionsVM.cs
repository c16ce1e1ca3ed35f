/*
 * Connects the connection-manager view model to a live host structural model. The constructor
 * gives the base class the base name, project folder, extension, the "Robot" label and a button
 * set chosen from the extension. HighLightConnection turns a connection into a host selection of
 * bars, and of nodes too unless the project is a beam project. The generate, update and create
 * actions set the procedure type on the CallerManager and then call the parent link's StartFromPM,
 * which waits for the design tool to exit. ReadProjectFromFile loads a saved project selection
 * from UTF-16 XML.
 */
using SyneLin.ConnectionHelper;
using PrideZa.ConProjectManager;
using PrideZa.Diagnostics;
using RobotOM;
using System;
using System.IO;
using System.Linq;
using System.Xml;

namespace RobotConnectionLink
{
	/// <summary>
	/// Keeps the host application and the link object so that every action can call back into
	/// StartFromPM on the same link instance.
	/// </summary>
	public class ProjectConnectionsVM : PrideZa.ConProjectManager.ProjectConnectionsVM
	{
		private IRobotApplication i_app;

		private RobotConnectionLinkClass i_parent;

		private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("robot.con.convm");

		public ProjectConnectionsVM(RobotConnectionLinkClass parent, string baseName, string extension, IRobotApplication i_app, string projectDir) : base(baseName, typeof(ProjectSelection), projectDir, extension, "Robot", InitButtons(extension))
		{
			this.i_app = i_app;
			i_parent = parent;
		}

		/// <summary>
		/// Compares the extension with "ideabeam" without regard to case, so "IdeaBeam" also
		/// matches; every other extension gets the second button set.
		/// </summary>
		private static ButtonsEmum InitButtons(string extension)
		{
			if (extension.ToLower() == "ideabeam")
			{
				return (ButtonsEmum)129286;
			}
			return (ButtonsEmum)2312;
		}

		/// <summary>
		/// For "C:\p\frame.rtd" the folder "C:\p\frame" is created and returned;
		/// Directory.CreateDirectory does nothing when that folder already exists.
		/// </summary>
		public static string GetProjectDirectoryPath(string pathProject)
		{
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(pathProject);
			string directoryName = Path.GetDirectoryName(pathProject);
			string result = Path.Combine(directoryName, fileNameWithoutExtension);
			Directory.CreateDirectory(Path.Combine(directoryName, fileNameWithoutExtension));
			return result;
		}

		/// <summary>
		/// A null connection changes nothing in the host. Otherwise each member Id is mapped to a
		/// bar number with FindWithId and added to the object selection.
		/// </summary>
		public override void HighLightConnection(IConnectionVM conn)
		{
			if (conn == null)
			{
				return;
			}
			RobotSelection robotSelection = i_app.Project.Structure.Selections.Get(IRobotObjectType.I_OT_OBJECT);
			// The selection is cleared first so that only this connection's members stay
			// highlighted, not those of an earlier call.
			robotSelection.Clear();
			string idList = "";
			for (int i = 0; i < conn.Members.Count; i++)
			{
				idList = string.Concat(idList, conn.Members[i].Id, " ");
				int barNumber = i_app.Project.Structure.Bars.FindWithId(conn.Members[i].Id);
				robotSelection.AddOne(barNumber);
			}
			// Beam projects highlight bars only; for any other extension the node selection is
			// also cleared and refilled from the connection's nodes.
			if (base.IdeaProjExt.ToLower() != "ideabeam")
			{
				idList = "";
				RobotSelection nodeSelection = i_app.Project.Structure.Selections.Get(IRobotObjectType.I_OT_NODE);
				nodeSelection.Clear();
				for (int j = 0; j < conn.Nodes.Count; j++)
				{
					idList = string.Concat(idList, conn.Nodes[j].Id, " ");
					int nodeNumber = i_app.Project.Structure.Nodes.FindWithId(conn.Nodes[j].Id);
					nodeSelection.AddOne(nodeNumber);
				}
			}
			// The refresh redraws the view so the new selection is visible, and Interactive = 1
			// gives control of the host back to the user.
			i_app.Project.ViewMngr.Refresh();
			i_app.Interactive = 1;
		}

		public override void UpdateItemAndAnalyse(IConnectionVM selectedItem, CallerManager CallerManager)
		{
			try
			{
				// Passing the selected item makes StartFromPM take the members from the connection
				// instead of the host's current selection. Any exception is logged and not
				// rethrown, so the caller gets no signal that it failed.
				i_parent.StartFromPM(i_app, selectedItem.DesignCode, base.IdeaProjExt, waitForExit: true, updateAndAnalyse: true, CallerManager, selectedItem);
			}
			catch (Exception e)
			{
				ideaLogger.LogError("Start from PM failed", e);
			}
		}

		/// <summary>
		/// The callback receives the result of GetIdeaData.
		/// </summary>
		public override void GenerateIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager, Action<bool> callback)
		{
			// The procedure type must be set before GetIdeaData runs, because StartFromPM passes
			// the same CallerManager on to the beam link.
			CallerManager.TypeOfPrecedure = TypeOfPrecedure.NewFromCheckBot;
			callback(GetIdeaData(myDesignCode, conn, CallerManager));
		}

		public override bool UpdateIdeaData(IConnectionVM conn, CallerManager CallerManager)
		{
			CallerManager.TypeOfPrecedure = TypeOfPrecedure.UpdateFromCheckBot;
			return GetIdeaData(conn.DesignCode, conn, CallerManager);
		}

		/// <summary>
		/// False when the start failed. A null connection starts from the given design code, otherwise the
		/// connection's own design code is used. In both cases no selected item is passed, so the
		/// member list comes from the host's current bar selection.
		/// </summary>
		public bool GetIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager)
		{
			if (conn == null)
			{
				try
				{
					i_parent.StartFromPM(i_app, myDesignCode, base.IdeaProjExt, waitForExit: true, updateAndAnalyse: false, CallerManager, null);
				}
				catch (Exception e)
				{
					ideaLogger.LogError("Start from PM failed", e);
					return false;
				}
				return true;
			}
			try
			{
				i_parent.StartFromPM(i_app, conn.DesignCode, base.IdeaProjExt, waitForExit: true, updateAndAnalyse: false, CallerManager, null);
			}
			catch (Exception e2)
			{
				ideaLogger.LogError("Start from PM failed", e2);
				return false;
			}
			return true;
		}

		public override string CreateNewIdeaObject(int myDesignCode, CallerManager CallerManager)
		{
			CallerManager.TypeOfPrecedure = TypeOfPrecedure.UpdateFromCheckBot;
			// Returns the model name from StartFromPM, or null when the host is hidden, nothing is
			// selected or the beam link gives no name. Exceptions are not caught here.
			return i_parent.StartFromPM(i_app, myDesignCode, base.IdeaProjExt, waitForExit: true, updateAndAnalyse: false, CallerManager, null);
		}

		/// <summary>
		/// The file must be UTF-16. The `as` cast gives null if the deserialized object is not a
		/// ProjectSelection.
		/// </summary>
		public static ProjectSelection ReadProjectFromFile(string fullFileName)
		{
			using FileStream stream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read);
			using StreamReader textReader = new StreamReader(stream, System.Text.Encoding.Unicode);
			System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(PrideZa.ConProjectManager.ProjectSelection));
			object? result = xmlSerializer.Deserialize(textReader);
			stream.Close();
			return result as PrideZa.ConProjectManager.ProjectSelection;
		}
	}
}
