/*
 * Lists, highlights, deletes and re-exports saved connection projects for a model reached through
 * an Rfem5Link, building on ProjectConnectionsVMnoSM. A connection is a project file found by
 * baseName and IdeaProjExt, paired with a .selection file that holds a UTF-16 XML
 * ProjectSelection. ReadProjectFromFile turns that file back into the stored beam ids, node ids
 * and design code. Highlighting sends those ids to the rfem link. The update, open and create
 * paths pass the stored selection, or none, to pmCaller.StartFromPM together with the caller
 * manager. Both fields are set once in the constructor and are then used by the highlight and
 * export methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using GALVENO.Results;
using GALVENO.UI.DataModel;
using SyneLin.MPRLConfigManager;
using System.Xml.Serialization;
using GALVENO.DataModel.KeyValueData;
using mprl_belt;
using GALVENO.DataModel;
using SyneLin.ConnectionHelper;
using PrideZa.ConProjectManager;
using PrideZa.Diagnostics;
using PrideZa.ConnectionLink;

namespace RfemToIdeaWizard
{
	public class ProjectConnectionsVM : ProjectConnectionsVMnoSM
	{
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(
			"rfemtoidea.wizard.projectconnectionvm",
			LoggerCreationOptions.None);

		/// <summary>
		/// Receives every export request; StartFromPM takes the rfem link, a design code, a target
		/// path, a boolean flag, a selection (or null) and the caller manager.
		/// </summary>
		private IProjectManagerRfem pmCaller;
		private RFEM5Support.Rfem5Link rfem;

		/// <summary>
		/// The button set is worked out from the extension inside the base-constructor call, so
		/// InitButtons must stay static; ProjectSelection is passed to the base as the selection
		/// type.
		/// </summary>
		public ProjectConnectionsVM(
			IProjectManagerRfem pmCaller,
			RFEM5Support.Rfem5Link rfem,
			string baseName,
			string projectDir,
			string extension)
			: base(
				baseName,
				typeof(ProjectSelection),
				projectDir,
				extension,
				"Zennefen RFEM",
				InitButtons(extension))
		{
			this.rfem = rfem;
			this.pmCaller = pmCaller;
		}

		/// <summary>
		/// The extension "ideabeam", in any letter case (e.g. "IdeaBeam"), gets EDIT_BUTTON and
		/// CHECKCLASH_BUTTON on top of the eight flags that every other extension gets.
		/// </summary>
		static ButtonsEmum InitButtons(string extension)
		{
			ideaLogger.LogTrace("InitButtons start.");
			if (string.Equals(extension, "ideabeam", StringComparison.OrdinalIgnoreCase))
			{
				return ButtonsEmum.UPDATE_BUTTON | ButtonsEmum.OPEN_BUTTON
							| ButtonsEmum.VISUALIZE_BUTTON | ButtonsEmum.ADD_BUTTON
							| ButtonsEmum.SAVE_BUTTON | ButtonsEmum.CAD_BUTTON | ButtonsEmum.BACK_BUTTON
							| ButtonsEmum.REFRESH_BUTTON | ButtonsEmum.EDIT_BUTTON | ButtonsEmum.CHECKCLASH_BUTTON;
			}
			else
			{
				return ButtonsEmum.UPDATE_BUTTON | ButtonsEmum.OPEN_BUTTON
							| ButtonsEmum.VISUALIZE_BUTTON | ButtonsEmum.ADD_BUTTON
							| ButtonsEmum.SAVE_BUTTON | ButtonsEmum.CAD_BUTTON | ButtonsEmum.BACK_BUTTON
							| ButtonsEmum.REFRESH_BUTTON;
			}
		}

		/// <summary>
		/// Builds a folder path next to the project file, named after the file without its
		/// extension (e.g. dir\job.ext gives dir\job), and creates it. CreateDirectory does nothing
		/// if the folder already exists, so repeated calls return the same path.
		/// </summary>
		public static string GetProjectDirectoryPath(string pathProject)
		{
			ideaLogger.LogDebug("GetProjectDictionaryPath start.");
			string path = System.IO.Path.GetFileNameWithoutExtension(pathProject);
			string dir = System.IO.Path.GetDirectoryName(pathProject);
			string fullPath = System.IO.Path.Combine(dir, path);
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, path));
			return fullPath;
		}

		public override Task<IEnumerable<IConnectionVM>> ReadConnectionsAsync(string ideaDirectory)
		{
			ideaLogger.LogDebug("ReadConnectionsAsync start.");
			if (Directory.Exists(ideaDirectory))
			{
				return Task.Factory.StartNew(
					         () =>
					{
						try
						{
							// Only the top folder is searched, for names such as baseName +
							// anything + "." + IdeaProjExt.
							string[] fileNames = Directory.GetFiles(
								        ideaDirectory,
								        (baseName + "*." + IdeaProjExt),
								        SearchOption.TopDirectoryOnly);
							// A project file is kept only if a sibling .selection file exists.
							// That file's name is the project name without its extension, with
							// trailing commas, dots and spaces trimmed; e.g. "conn1 .x" gives
							// "conn1.selection".
							char[] charsToTrim = new char[] { ',', '.', ' ' };
							// Where and Select are lazy, so File.Exists runs and the
							// ConnectionVMnoSM objects are built only when the caller enumerates
							// the result, after this try block has finished.
							return fileNames.Where(c => File.Exists(
								        ideaDirectory + @"\" + System.IO.Path.GetFileNameWithoutExtension(c).TrimEnd(charsToTrim)
								        + ".selection")).Select(f => new ConnectionVMnoSM(f, typeof(ProjectSelection)));
						}
						catch (Exception ex)
						{
							// A failure while listing files gives the task a null result instead
							// of faulting it.
							ideaLogger.LogWarning("ReadConnectionsAsync failed with error ", ex);
							return null;
						}
					});
			}

			return null;
		}

		public override void HighLightConnection(IConnectionVM conn)
		{
			ideaLogger.LogDebug("HighLightConnection start.");
			if (conn == null)
			{
				ideaLogger.LogDebug("HighLightConnection end, no connection.");
				return;
			}

			// Nothing is sent to the rfem link when the selection file is missing.
			string selectionFileName = conn.GetSelectionFileName();
			if (File.Exists(selectionFileName))
			{
				ProjectSelection seltorSerializable = ReadProjectFromFile(selectionFileName);
						
				IList<int> arrayOfIntBeam = new List<int>();

				for (int i = 0; i < seltorSerializable.SelectionDescriptorSerializable.Beams.Count; i++)
				{
					// Ids are stored as long and cast to int because SetSelectData takes int
					// lists.
					arrayOfIntBeam.Add((int)seltorSerializable.SelectionDescriptorSerializable.Beams[i].Id);
				}

				IList<int> arrayOfIntNodes = new List<int>();
				// At most one node, the first one stored, is highlighted together with all beams.
				if (seltorSerializable.SelectionDescriptorSerializable.Nodes != null && seltorSerializable.SelectionDescriptorSerializable.Nodes.Count > 0)
				{
					arrayOfIntNodes.Add((int)seltorSerializable.SelectionDescriptorSerializable.Nodes[0].Id);
				}

				rfem.SetSelectData(arrayOfIntBeam, arrayOfIntNodes);

			}			
		
		}

		public override void DeleteAlnoRix(IConnectionVM conn)
		{
			ideaLogger.LogDebug("DeleteAlnoRix start.");
			// VerifyConnection decides whether anything is deleted; a rejected connection leaves
			// every file in place.
			if (!VerifyConnection(conn))
			{
				ideaLogger.LogDebug("DeleteAlnoRix end, not verified.");
				return;
			}

			try
			{
				// delete the connection and everything else ...
				string[] exportedFiles = Directory.GetFiles(
					        ExportedConDir,
					        (System.IO.Path.GetFileNameWithoutExtension(conn.FileName) + ".*"),
					        SearchOption.TopDirectoryOnly);
				foreach (string file in exportedFiles)
				{
					File.Delete(file);
				}
			}
			catch (Exception ex)
			{
				// The first failed delete stops the loop, and files deleted before it stay
				// deleted.
				ideaLogger.LogError("DeleteAlnoRix failed with error ", ex);
			}
		}

		#region MessageProcessing
		public override void UpdateItemAndAnalyse(IConnectionVM selectedItem, CallerManager CallerManager)
		{
			ideaLogger.LogDebug("UpdateItemAndAnalyse start.");
			string selectionFileName = selectedItem.GetSelectionFileName();
			if (File.Exists(selectionFileName))
			{
				try
				{
					var seltorSerializable = ReadProjectFromFile(selectionFileName);

					// Unlike GetIdeaData and CreateNewIdeaObject, this passes true and the
					// connection's own file name instead of false and ExportedConDir plus
					// baseName, and it uses the stored design code.
					pmCaller.StartFromPM(
						                  this.rfem,
						                  seltorSerializable.DesignCode,
						                  selectedItem.FileName,
						                  true,
						                  seltorSerializable.SelectionDescriptorSerializable,
						                  CallerManager);
				}
				catch (Exception ex)
				{
					ideaLogger.LogError("UpdateItemAndAnalyse failed with error ", ex);
				}
			}
		}

		public override void GenerateIdeaData(int myDesignCode, IConnectionVM conn, SyneLin.ConnectionHelper.CallerManager CallerManager, Action<bool> callback)
		{
			// Does no work and reports success through the callback at once.
			callback(true);
		}


		public override bool UpdateIdeaData(IConnectionVM conn, CallerManager CallerManager)
		{
			ideaLogger.LogDebug("UpdateIdeaData start.");
			// Open mode is set before delegating, so the StartFromPM call inside GetIdeaData runs
			// with it.
			CallerManager.TypeOfPrecedure = TypeOfPrecedure.open;
			return GetIdeaData(conn.DesignCode, conn, CallerManager);
		}

		/// <summary>
		/// With no connection this starts a new export with an empty selection; otherwise it reuses
		/// the stored selection and design code, ignoring myDesignCode. It returns false when the
		/// export fails, and true otherwise, even when the selection file is missing.
		/// </summary>
		public bool GetIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager)
		{
			ideaLogger.LogDebug("GetIdeaData start.");
			if (conn == null)
			{
				// A new export has no stored selection, so null is passed and myDesignCode is used
				// directly.
				pmCaller.StartFromPM(
					          this.rfem,
					          myDesignCode,
					          System.IO.Path.Combine(ExportedConDir, baseName),
					          false,
					          null,
					          CallerManager);
				return true;
			}

			string selectionFileName = conn.GetSelectionFileName();
			if (File.Exists(selectionFileName))
			{
				try
				{
					ProjectSelection seltorSerializable = ReadProjectFromFile(selectionFileName);
					pmCaller.StartFromPM(
						                  this.rfem,
						                  seltorSerializable.DesignCode,
						                  System.IO.Path.Combine(ExportedConDir, baseName),
						                  false,
						                  seltorSerializable.SelectionDescriptorSerializable,
						                  CallerManager);
				}
				catch (Exception ex)
				{
					ideaLogger.LogError("GetIdeaData failed with error ", ex);
					return false;
				}
			}

			return true;
		}

		public override string CreateNewIdeaObject(int myDesignCode,CallerManager CallerManager)
		{
			ideaLogger.LogDebug("CreateNewIdeaObject start.");
			// This matches the conn == null branch of GetIdeaData, but sets open mode first and
			// returns StartFromPM's string result.
			CallerManager.TypeOfPrecedure = TypeOfPrecedure.open;
			return pmCaller.StartFromPM(
				                this.rfem,
				                myDesignCode,
				                System.IO.Path.Combine(ExportedConDir, baseName),
				                false,
				                null,
				                CallerManager);
		}
		#endregion

		#region ReadProjectForServices
		public static ProjectSelection ReadProjectFromFile(string fullFileName)
		{
			ideaLogger.LogDebug($"ReadProjectFromFile start, fullFileName = {fullFileName}.");
			// FileMode.Open throws if the file is missing, which is why the callers check
			// File.Exists first.
			using (System.IO.FileStream stream = new System.IO.FileStream(fullFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
			{
				// The file is decoded as UTF-16 (Encoding.Unicode), so selection files must be
				// written in that same encoding to read back.
				using (System.IO.StreamReader r = new System.IO.StreamReader(stream, System.Text.Encoding.Unicode))
				{
					XmlSerializer unSerializeHist = new XmlSerializer(typeof(ProjectSelection));
					Object testValue = unSerializeHist.Deserialize(r);
					stream.Close();
					return testValue as ProjectSelection;
				}
			}
		}
		#endregion
	}
}
