/*
 * Links a running host structural model to the beam design tool, and also opens the connection
 * project manager. StartFromPM creates a new importer on the host and fills memberSelection with
 * bar numbers, taken either from the host's bar selection or from a given connection.
 * StartIDEA_Beam then builds the output name and import settings and asks BeamLink to open the
 * model, passing CreateIOMBeam as the callback. CreateIOMBeam runs the importer steps in a fixed
 * order on one open model and saves the model, results and messages with SaveToFiles. The instance
 * state shared between these steps is Importer, memberSelection, sourceProjectPath and
 * projectName, so a run must pass through StartFromPM before CreateIOMBeam.
 */
using SyneLin.BeamLink;
using SyneLin.ConnectionHelper;
using SyneLin.Controls;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Beam;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using PrideZa.ConProjectManager;
using PrideZa.Diagnostics;
using RobotConnectionLink.Properties;
using RobotOM;
using RobotToIdeaOpenModelBase;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;

namespace RobotConnectionLink
{
	public partial class RobotConnectionLinkClass : IRobotToIdeaOpenModelDlg
	{
		/// <summary>
		/// WPF application used as a host for the wizard. With explicit shutdown it ends only when
		/// Shutdown is called, not when its last window closes.
		/// </summary>
		public class IDEAApp : Application
		{
			public IDEAApp()
			{
				base.ShutdownMode = ShutdownMode.OnExplicitShutdown;
			}
		}

		private List<int> nodeSelection = new List<int>();

		/// <summary>
		/// Bar numbers for the current run. StartFromPM clears and refills this list;
		/// StartIDEA_Beam reads it for the empty check and the fallback name, and CreateIOMBeam
		/// reads it afterwards.
		/// </summary>
		private List<int> memberSelection = new List<int>();

		private const string TranslationsAssemblyName = "PrideZa.Translation";

		private const string LoggerName = "RobotConnectionLink";

		private static IIdeaLogger ideaLogger;

		private string txt;

		private string @extension = string.Empty;

		private string sourceProjectPath;

		private string projectName;

		public RobotProject RobotProject => Importer.RobotProject;

		public bool UseSelection => true;

		public string InfoMsg
		{
			get
			{
				return txt;
			}
			set
			{
				txt = value;
			}
		}

		/// <summary>
		/// Runs once per AppDomain, before any instance is used, so the translation resolver is in
		/// place before any resources load.
		/// </summary>
		static RobotConnectionLinkClass()
		{
			ideaLogger = IdeaDiagnostics.GetLogger("modelers.robot.beam");
			AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
		}

		/// <summary>
		/// Loads only translation assemblies. Neutral culture loads from the add-in folder,
		/// otherwise from a subfolder named after the culture, for example
		/// "de\PrideZa.Translation.dll". Any other request returns null so other resolvers can
		/// handle it.
		/// </summary>
		private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			AssemblyName assemblyName = new AssemblyName(args.Name);
			// Only names beginning with "PrideZa.Translation" are handled; a translation assembly
			// that is missing on disk also returns null.
			if (assemblyName.Name.StartsWith("PrideZa.Translation"))
			{
				string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				string path;
				if (assemblyName.CultureName == "")
				{
					path = Path.Combine(directoryName, assemblyName.Name + ".dll");
				}
				else
				{
					path = Path.Combine(directoryName, assemblyName.CultureName, assemblyName.Name + ".dll");
				}
				if (File.Exists(path))
				{
					return Assembly.LoadFrom(path);
				}
			}
			return null;
		}

		public void Start(IRobotApplication robot_app)
		{
			// Standalone entry point: beam extension, design code 0 (mapped to ECEN below), no
			// waiting, and no CallerManager or selected item, so the host's current bar selection
			// is used.
			StartFromPM(robot_app, 0, "ideabeam", waitForExit: false, updateAndAnalyse: false, CallerManager: null, selectedItem: null);
		}

		/// <summary>
		/// Returns the beam model name, or null when the importer cannot be set up, when the host
		/// is not visible (Visible == 0) or when StartIDEA_Beam returns null.
		/// </summary>
		public string StartFromPM(IRobotApplication robot_app, int myDesignCode, string extension, bool waitForExit, bool updateAndAnalyse, CallerManager CallerManager, IConnectionVM selectedItem)
		{
			ideaLogger.LogInformation("StartRetName");
			try
			{
				Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				// A new importer is created on every call, replacing any earlier one, so
				// CreateIOMBeam always works on this run's host project.
				Importer = new RobotToIOM();
				Importer.CreateInternalNodes = false;
				Importer.Robot.robApp = robot_app;
				if (Importer.Robot.robApp.Visible == 0)
				{
					return null;
				}
			}
			catch (Exception)
			{
				// On failure Importer is reset to null, which makes a later CreateIOMBeam callback
				// skip the model export.
				Importer = null;
				return null;
			}
			Importer.RobotProject = Importer.Robot.robApp.Project;
			if (selectedItem == null)
			{
				RobotSelection barSelection = Importer.RobotProject.Structure.Selections.Get(IRobotObjectType.I_OT_BAR);
				IRobotCollection robotCollection = Importer.RobotProject.Structure.Bars.GetMany(barSelection);
				memberSelection.Clear();
				nodeSelection.Clear();
				// The host's collections are 1-based, so the loop runs from 1 to Count inclusive.
				for (int i = 1; i <= robotCollection.Count; i++)
				{
					IRobotBar iRobotBar = (RobotOM.IRobotBar)robotCollection.Get(i);
					memberSelection.Add(iRobotBar.Number);
				}
				return StartIDEA_Beam(waitForExit, myDesignCode, CallerManager);
			}
			// With a selected item the host's current selection is ignored. Each member Id is
			// mapped to a bar number with FindWithId.
			memberSelection.Clear();
			nodeSelection.Clear();
			for (int j = 0; j < selectedItem.Members.Count; j++)
			{
				int number = RobotProject.Structure.Bars.FindWithId(selectedItem.Members[j].Id);
				memberSelection.Add(number);
			}
			return StartIDEA_Beam(waitForExit, myDesignCode, CallerManager);
		}

		public void StartManagerBeam(IRobotApplication iapp)
		{
			StartManager(iapp, "ideabeam");
		}

		private void StartManager(IRobotApplication iapp, string extension)
		{
			// The extension is stored on the instance before the view model is built.
			this.extension = extension;
			ideaLogger.LogInformation("StartManager");
			Importer = new RobotToIOM();
			Importer.Robot.robApp = iapp;
			Importer.RobotProject = Importer.Robot.robApp.Project;
			string directoryName = Path.GetDirectoryName(Importer.RobotProject.FileName);
			char[] trimChars = new char[3] { ',', '.', ' ' };
			// Trailing commas, dots and spaces are trimmed: for "frame, .rtd" the file name
			// without extension is "frame, " and becomes "frame".
			string modelName = Path.GetFileNameWithoutExtension(Importer.RobotProject.FileName).TrimEnd(trimChars);
			// Only one WPF Application can exist per AppDomain, so one is created only when none
			// exists; its constructor makes it Application.Current.
			if (Application.Current == null)
			{
				new IDEAApp();
			}
			ideaLogger.LogInformation("Before IdeaWindowTools.ReadIdeaResources");
			IdeaWindowTools.ReadIdeaResources(true);
			ideaLogger.LogInformation("Before IdeaWindowTools.ReadIdeaResources");
			ProjectConnectionsVM vm = new ProjectConnectionsVM(this, modelName, extension, iapp, directoryName);
			vm.InitAsync();
			IdeaConController wizardController = new IdeaConController(vm);
			IntPtr ownerHandle = IntPtr.Zero;
			bool result = false;
			// The close callback disposes the view model and copies the wizard's result when it
			// has one.
			Wizard wizard = new Wizard(wizardController, ownerHandle, delegate(WizardArgs ret)
			{
				vm.Dispose();
				if (ret.Result.HasValue)
				{
					result = ret.Result.Value;
				}
			});
			// ParentWizard is set before Show so that the view model can reach the wizard while
			// the wizard is open.
			vm.ParentWizard = wizard;
			bool hideOnOkCancel = true;
			bool useShowDialog = false;
			useShowDialog = true;
			bool createNewApp = true;
			wizard.Show(hideOnOkCancel, useShowDialog, createNewApp);
		}

		private string StartIDEA_Beam(bool waitForExit, int myDesignCode, CallerManager CallerManager)
		{
			// An empty selection shows an error box and returns null before any name or file work.
			if (memberSelection.Count < 1)
			{
				System.Windows.Forms.MessageBox.Show(Resources.SelMember, Resources.Error, System.Windows.Forms.MessageBoxButtons.OK);
				return null;
			}
			if (Importer != null && Importer.RobotProject != null)
			{
				char[] trimChars = new char[3] { ',', '.', ' ' };
				string directoryName = Path.GetDirectoryName(Importer.RobotProject.FileName);
				string modelName = Path.GetFileNameWithoutExtension(Importer.RobotProject.FileName).TrimEnd(trimChars);
				RobotOM.RobotSelection barSelection = Importer.RobotProject.Structure.Selections.Get(IRobotObjectType.I_OT_BAR);
				IRobotCollection robotCollection = Importer.RobotProject.Structure.Bars.GetMany(barSelection);
				// The output name uses the first bar of the host's current selection, or the first
				// of memberSelection when that is empty. For example, project "frame" with bar 12 gives
				// "frame[Beam12].IdeaBeam".
				RobotOM.IRobotBar iRobotBar = (RobotOM.IRobotBar)robotCollection.Get(1);
				BeamLink beamLink = new BeamLink();
				string beamLinkModelName = Path.Combine(directoryName, modelName + "[Beam" + (iRobotBar != null ? iRobotBar.Number : memberSelection[0]) + "].IdeaBeam");
				IdeaBeamImportSettings ideaBeamImportSettings = new IdeaBeamImportSettings();
				ideaBeamImportSettings.CanChangeDesignCodeInWizard = false;
				// Codes 0 to 5 pick a design code string. Any other value leaves DesignCode at the
				// settings object's default.
				switch (myDesignCode)
				{
				case 0:
					ideaBeamImportSettings.DesignCode = "ECEN";
					break;
				case 1:
					ideaBeamImportSettings.DesignCode = "AISC";
					break;
				case 2:
					ideaBeamImportSettings.DesignCode = "CISC";
					break;
				case 3:
					ideaBeamImportSettings.DesignCode = "SIA";
					break;
				case 4:
					ideaBeamImportSettings.DesignCode = "AUS";
					break;
				case 5:
					ideaBeamImportSettings.DesignCode = "RUS";
					break;
				}
				// BeamLink receives CreateIOMBeam as its model callback and may change the name
				// through the ref argument. A null or empty name makes this method return null.
				beamLink.OpenIdeaBeamWithName(CreateIOMBeam, ideaBeamImportSettings, CallerManager, ref beamLinkModelName);
				if (!string.IsNullOrEmpty(beamLinkModelName))
				{
					return beamLinkModelName;
				}
			}
			return null;
		}

		/// <summary>
		/// Always records the folder and trimmed name of structuralSettings.FileName, which
		/// SaveToFiles later uses. With no importer it only marks the model as created and writes
		/// no files.
		/// </summary>
		public void CreateIOMBeam(IIOMSettings structuralSettings, IDEAProgress progress)
		{
			char[] trimChars = new char[3] { ',', '.', ' ' };
			if (Importer == null)
			{
				sourceProjectPath = Path.GetDirectoryName(structuralSettings.FileName);
				projectName = Path.GetFileNameWithoutExtension(structuralSettings.FileName).TrimEnd(trimChars);
				structuralSettings.CreatedSuccessfully = true;
				return;
			}
			SyneLin.OpenModel.OpenModel openStructModel = new SyneLin.OpenModel.OpenModel();
			OpenModelResult openStructModelR = new OpenModelResult();
			OpenMessages openMessages = new OpenMessages();
			sourceProjectPath = Path.GetDirectoryName(structuralSettings.FileName);
			projectName = Path.GetFileNameWithoutExtension(structuralSettings.FileName).TrimEnd(trimChars);
			progress?.Report(new IDEAProgressReport
			{
				CurrentProgressAmount = 15
			});
			// The order matters: the base model is created first, and the beam, supports, load
			// cases and results are then added to the same openStructModel instance.
			Importer.CreateIDEAOpenModel(structuralSettings, Importer.RobotProject, ref openStructModel, ref openMessages);
			progress?.Report(new IDEAProgressReport
			{
				CurrentProgressAmount = 35
			});
			Importer.CreateIDEAOpenModelBeam(Importer.RobotProject, openStructModel, openMessages);
			progress?.Report(new IDEAProgressReport
			{
				CurrentProgressAmount = 40
			});
			Importer.AddSupportsToOpenModel(Importer.RobotProject, openStructModel);
			progress?.Report(new IDEAProgressReport
			{
				CurrentProgressAmount = 47
			});
			Importer.AddLoadCasesToOpenModel(Importer.RobotProject, openStructModel);
			progress?.Report(new IDEAProgressReport
			{
				CurrentProgressAmount = 45
			});
			Importer.CreateIDEAOpenModelResults(Importer.RobotProject, openStructModel, ref openStructModelR);
			progress?.Report(new IDEAProgressReport
			{
				CurrentProgressAmount = 50
			});
			SelectionDescriptorSerializable selectionDescriptorSerializable = null;
			selectionDescriptorSerializable = new SelectionDescriptorSerializable();
			foreach (int item in memberSelection)
			{
				selectionDescriptorSerializable.Beams.Add(new Selectionidentificator
				{
					Id = item
				});
			}
			bool saved = SaveToFiles(openStructModel, openStructModelR, openMessages);
			progress?.Report(new IDEAProgressReport
			{
				CurrentProgressAmount = 60
			});
			// CreatedSuccessfully equals the save result, so a failed XML write reports a failed
			// export to the beam link.
			structuralSettings.CreatedSuccessfully = saved;
		}

		/// <summary>
		/// Needs a live Importer. The project is closed and the host quits with changes discarded,
		/// so unsaved edits in the host are lost.
		/// </summary>
		public void CloseRobotApp()
		{
			Importer.Robot.robApp.Project.Close();
			IRobotQuitOption option = IRobotQuitOption.I_QO_DISCARD_CHANGES;
			Importer.Robot.robApp.Quit(option);
			Importer.Robot.robApp = null;
		}

		/// <summary>
		/// Writes three UTF-16 indented XML files next to the source: "name.xml" holds the model,
		/// "name.xmlR" the results, and "name.xmlE" the messages. Any exception ends the writing
		/// and returns false as a failed save, which can leave later files unwritten.
		/// </summary>
		private bool SaveToFiles(SyneLin.OpenModel.OpenModel openStructModel, OpenModelResult openStructModelR, OpenMessages openMessages)
		{
			try
			{
				// With sourceProjectPath "C:\p" and projectName "frame" this gives
				// "C:\p\frame.xml"; FileMode.Create overwrites any existing file.
				string xmlPath = sourceProjectPath + "\\" + projectName + ".xml";
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(SyneLin.OpenModel.OpenModel));
				FileStream stream = new FileStream(xmlPath, FileMode.Create);
				XmlTextWriter xmlTextWriter = new XmlTextWriter(stream, Encoding.Unicode);
				xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
				xmlSerializer.Serialize(xmlTextWriter, openStructModel);
				xmlTextWriter.Close();
				stream.Close();
				if (openStructModelR != null)
				{
					XmlSerializer xmlSerializer2 = new XmlSerializer(typeof(OpenModelResult));
					FileStream stream2 = new FileStream(xmlPath + "R", FileMode.Create);
					XmlTextWriter xmlTextWriter2 = new XmlTextWriter(stream2, Encoding.Unicode);
					xmlTextWriter2.Formatting = System.Xml.Formatting.Indented;
					xmlSerializer2.Serialize(xmlTextWriter2, openStructModelR);
					xmlTextWriter2.Close();
					stream2.Close();
				}
				if (openMessages != null)
				{
					XmlSerializer xmlSerializer3 = new XmlSerializer(typeof(OpenMessages));
					FileStream stream3 = new FileStream(xmlPath + "E", FileMode.Create);
					XmlTextWriter xmlTextWriter3 = new XmlTextWriter(stream3, Encoding.Unicode);
					xmlTextWriter3.Formatting = System.Xml.Formatting.Indented;
					xmlSerializer3.Serialize(xmlTextWriter3, openMessages);
					xmlTextWriter3.Close();
					stream3.Close();
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
