/*
 * Turns a selection of RFEM members into an IDEA beam project through one of three paths: an
 * interactive wizard, a headless run, or a project-manager run. Execute shows a non-modal wizard.
 * When the wizard finishes successfully, it closes the opened project and launches IdeaBeam.exe
 * with the resulting path. ExecuteProjectManager opens an Rfem5Link and passes it, with this
 * object as the IProjectManagerRfem, to a base helper. StartFromPM loads the BeamLink assembly at
 * runtime, uses myCreateIOM as its creation callback and writes an XML selection file next to the
 * project. The language and serviceInputParam fields carry state between these entry points.
 */
using GALVENO;
using GALVENO.Services.Common;
using SyneLin;
using SyneLin.ConnectionHelper;
using SyneLin.Controls;
using SyneLin.OpenModel.Message;
using SyneLin.Wizard;
using SyneLin.IdeaProject;
using PrideZa.ConProjectManager;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using RFEM5Support;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace RfemToIdeaWizard
{
	public sealed class RfemToIdeaBeam : RfemToIdeaBase, IProjectManagerRfem
	{
		/// <summary>
		/// One static logger under a single category, shared by every instance.
		/// </summary>
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("rfemtoidea.wizard.beam");

		/// <summary>
		/// Set by Execute or StartFromPM, then read by the wizard callback and by myCreateIOM. It
		/// is reset to null once the opened project has been closed.
		/// </summary>
		private IServiceInputParam serviceInputParam;

		/// <summary>
		/// Stored by Execute and ExecuteProjectManager because StartFromPM receives no language
		/// argument and reads this field instead.
		/// </summary>
		private string language;

		public void Execute(string language, IList<int> selectedMembers, string projectNameInp)
		{
			ideaLogger.LogDebug("Execute start: language = " + language + ", selectedMembers = [" + string.Join(";", selectedMembers.ToArray()) + "], projectNameInp = " + projectNameInp + ".");
			this.language = language;
			// Makes sure a WPF Application object exists before resources are loaded and the
			// wizard window is shown.
			if (System.Windows.Application.Current == null)
			{
				new System.Windows.Application();
			}
			RfemToIdeaBase.LoadResources();
			char[] charsToTrim = new char[3] { ',', '.', ' ' };
			// Trailing commas, dots and spaces are trimmed from the bare name. For example
			// "C:\p\Frame 1..rf5" becomes "C:\p\Frame 1".
			string projectPathName = Path.GetDirectoryName(projectNameInp) + "\\" + Path.GetFileNameWithoutExtension(projectNameInp).TrimEnd(charsToTrim);
			string empty = string.Empty;
			// The first selected member id becomes a suffix. The selection [12, 7] gives "_12", so
			// the default path is "C:\p\Frame 1_Beam_12.IdeaBeam". An empty selection adds no
			// suffix.
			if (selectedMembers != null && selectedMembers.Count > 0)
			{
				empty = "_" + selectedMembers[0];
			}
			IntPtr parentWindow = IntPtr.Zero;
			serviceInputParam = GetServiceInputParam(null, string.Empty, language, TypeOfSelectedObject.MEMBERS, selectedMembers, new List<int>(), out parentWindow);
			// The design code is fixed to EC and locked, so the user cannot change it in the
			// wizard.
			BIMWizardVMWsBeam data = new BIMWizardVMWsBeam(serviceInputParam, null, null)
			{
				InputDesignCode = CountryCode.EC,
				ProjectPathName = Path.Combine(projectPathName + "_Beam" + empty + ".IdeaBeam"),
				IsEnabledDesignCode = false
			};
			IStructModelGenerator gen = RfemToIdeaBase.GetGenerator();
			BeamWizardController controller = new BeamWizardController(data, IDEAStructureType.Beam, gen, null);
			// The view model and the controller refer to each other, so this link must be set
			// before the wizard is shown.
			data.Controler = controller;
			// Runs when the wizard closes. Only a Result of true is treated as a finish; null or
			// false falls to the else branch, which only closes the project.
			new SyneLin.Controls.Wizard(controller, parentWindow, delegate (WizardArgs args)
			{
				if (args.Result.HasValue && args.Result.Value)
				{
					string directoryName = Path.GetDirectoryName(data.IIOMSettings.FileName);
					// The launch path is rebuilt from the settings file name with a ".ideaBeam"
					// extension, not taken from ProjectPathName.
					string projectPath = directoryName + "\\" + Path.GetFileNameWithoutExtension(data.IIOMSettings.FileName).TrimEnd(charsToTrim) + ".ideaBeam";
					// The project is closed and the field cleared before IdeaBeam.exe is started,
					// so this object holds no stale parameters.
					IdeaProjectTools.CloseOpenedProject(serviceInputParam, true);
					serviceInputParam = null;
					// IdeaBeam.exe must sit in the same folder as this assembly; otherwise the
					// callback throws.
					string assemblyPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IdeaBeam.exe");
					if (File.Exists(assemblyPath))
					{
						using System.Diagnostics.Process process = new System.Diagnostics.Process();
						// The path is quoted so that a path containing spaces reaches the process
						// as a single argument.
						string arguments = string.Format("\"{0}\"", projectPath);
						System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo(assemblyPath, arguments);
						process.StartInfo = processStartInfo;
						process.Start();
					}
					else
					{
						throw new Exception("File " + assemblyPath + " does not exist.");
					}
				}
				else
				{
					IdeaProjectTools.CloseOpenedProject(serviceInputParam, true);
					serviceInputParam = null;
				}
			}).Show(isModal: false, setMainWindow: false, enableCloseFromCode: false);
			ideaLogger.LogDebug("Execute end.");
		}

		public void ExecuteProjectManager(string language, string projectNameInp)
		{
			ideaLogger.LogDebug("ExecuteProjectManager start");
			this.language = language;
			IList<string> list = new List<string>();
			char[] trimChars = new char[3] { ',', '.', ' ' };
			// Two name candidates go to the link, both trimmed: "Model.rf5" yields "Model" and
			// "Model.rf5".
			string item = Path.GetFileNameWithoutExtension(projectNameInp).TrimEnd(trimChars);
			list.Add(item);
			item = Path.GetFileName(projectNameInp).TrimEnd(trimChars);
			list.Add(item);
			Rfem5Link rfem5Link = new Rfem5Link();
			int initResult = rfem5Link.Initialize(list);
			// Any positive result releases the link and stops here. The value 1 also shows a
			// message box.
			if (initResult > 0)
			{
				rfem5Link.DestroyObject();
				if (initResult == 1)
				{
					System.Windows.Forms.MessageBox.Show("Project was changed !!!", "Error", System.Windows.Forms.MessageBoxButtons.OK);
				}
				ideaLogger.LogError("ExecuteProjectManager end due to an error " + initResult + ".");
				return;
			}
			try
			{
				// DestroyObject can be reached both through this callback and through the finally
				// block below.
				new Rfem_BeamConnectionBase().StarProjectManager(rfem5Link, this, projectNameInp, "ideabeam", delegate
				{
					rfem5Link.DestroyObject();
				});
			}
			catch (Exception exception)
			{
				ideaLogger.LogError("ExecuteProjectManager failed with error ", exception);
			}
			finally
			{
				rfem5Link.DestroyObject();
			}
			ideaLogger.LogDebug("ExecuteProjectManager end");
		}

		/// <summary>
		/// Builds the beam project without UI, using the same naming as Execute but with the folder
		/// taken from projectFile and the design code parsed from countryCodeS. It then runs
		/// create, init, finish and close in that order and returns the view model's path.
		/// </summary>
		public string AgataTest(string projectFile, List<int> selectedMembers, ref bool licError, string countryCodeS)
		{
			string directoryName = Path.GetDirectoryName(projectFile);
			char[] charsToTrim = new char[3] { ',', '.', ' ' };
			string projectPathName = Path.GetFileNameWithoutExtension(projectFile).TrimEnd(charsToTrim);
			string empty = string.Empty;
			if (selectedMembers != null && selectedMembers.Count > 0)
			{
				empty = "_" + selectedMembers[0];
			}
			IntPtr parentWindow = IntPtr.Zero;
			IServiceInputParam serviceInputParam = GetServiceInputParam(null, projectFile, string.Empty, TypeOfSelectedObject.MEMBERS, selectedMembers, new List<int>(), out parentWindow);
			string projectPath = Path.Combine(directoryName, projectPathName + "_Beam" + empty + ".IdeaBeam");
			BIMWizardVMWsBeam data = new BIMWizardVMWsBeam(serviceInputParam, null, null)
			{
				InputDesignCode = GetCountryCode(countryCodeS),
				ProjectPathName = projectPath
			};
			IStructModelGenerator gen = RfemToIdeaBase.GetGenerator();
			BeamWizardController controller = new BeamWizardController(data, IDEAStructureType.Beam, gen, null);
			data.Controler = controller;
			controller.CreateIdeaProject(null);
			data.InitIdeaProject();
			controller.Finish();
			data.CloseSM();
			return data.ProjectPathName;
		}

		public string StartFromPM(Rfem5Link rfem, int myDesignCode, string projectNameInp, bool updateAndAnalyse, SelectionDescriptorSerializable SelectionDescriptorSerializable, CallerManager CallerManager)
		{
			ideaLogger.LogDebug("StartFromPM start");
			IdeaWindowTools.ReadIdeaResources(false);
			char[] charsToTrim = new char[3] { ',', '.', ' ' };
			string projectPathName = Path.GetDirectoryName(projectNameInp) + "\\" + Path.GetFileNameWithoutExtension(projectNameInp).TrimEnd(charsToTrim);
			IList<int> selectedMembers = new List<int>();
			// The selection is read from RFEM through the ref list, replacing the empty list
			// created above.
			rfem.GetSelectedMembers(ref selectedMembers);
			IntPtr parentWindow = IntPtr.Zero;
			serviceInputParam = GetServiceInputParam(null, string.Empty, language, TypeOfSelectedObject.MEMBERS, selectedMembers, new List<int>(), out parentWindow);
			string empty = string.Empty;
			if (selectedMembers != null && selectedMembers.Count > 0)
			{
				empty = "_" + selectedMembers[0];
			}
			// BeamLink is loaded from this assembly's folder and called through dynamic, so the
			// method is bound at runtime.
			dynamic obj = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SyneLin.BeamLink.dll")).CreateInstance("SyneLin.BeamLink.BeamLink");
			string projectPath = Path.Combine(projectPathName + "_Beam" + empty + ".IdeaBeam");
			string writeFilePath = Path.Combine(projectPathName + "_Beam" + empty + ".Selection");
			SyneLin.OpenModel.Beam.IdeaBeamImportSettings structuralToolSettings = new SyneLin.OpenModel.Beam.IdeaBeamImportSettings();
			// The path is passed by ref and may be changed by BeamLink. If it comes back empty, no
			// selection file is written.
			obj.OpenIdeaBeamWithName(new Action<IIOMSettings, IDEAProgress>(myCreateIOM), structuralToolSettings, CallerManager, ref projectPath);
			if (!string.IsNullOrEmpty(projectPath))
			{
				SelectionDescriptorSerializable selectionDescriptorSerializable = new SelectionDescriptorSerializable();
				foreach (int item in selectedMembers)
				{
					selectionDescriptorSerializable.Beams.Add(new Selectionidentificator
					{
						Id = item
					});
				}
				// Design code 1 maps to 0 in CreateProject. The first member id is used both as
				// the description and in the file name suffix.
				ProjectSelection projectSelection = CreateProject(1, selectionDescriptorSerializable, selectedMembers[0]);
				SaveToFiles(projectSelection, writeFilePath);
			}
			ideaLogger.LogDebug("StartFromPM end, returning " + projectPath + ".");
			return projectPath;
		}

		/// <summary>
		/// Writes an empty project beside the settings file using the parameters from StartFromPM,
		/// then marks creation as successful. For example "D:\w\Model_Beam_12.IdeaBeam" becomes
		/// "D:\w\Model_Beam_12.idea".
		/// </summary>
		private void myCreateIOM(IIOMSettings structuralSettings, IDEAProgress arg2)
		{
			ideaLogger.LogDebug("myCreateIOM start");
			SyneLin.MPRL.IMprlManager mprlManager = new SyneLin.MprlManager.MprlManager();
			char[] charsToTrim = new char[3] { ',', '.', ' ' };
			string directoryName = Path.GetDirectoryName(structuralSettings.FileName);
			string projectPath = directoryName + "\\" + Path.GetFileNameWithoutExtension(structuralSettings.FileName).TrimEnd(charsToTrim) + ".idea";
			IdeaProject ideaProject = new IdeaProject(mprlManager)
			{
				ServiceInputParam = serviceInputParam
			};
			ideaProject.SaveAs(projectPath);
			ideaProject.Close();
			structuralSettings.CreatedSuccessfully = true;
			ideaLogger.LogDebug("myCreateIOM end");
		}

		/// <summary>
		/// Writes the selection as UTF-16 XML and overwrites any existing file. A null selection
		/// writes nothing, and any failure is logged rather than rethrown.
		/// </summary>
		private void SaveToFiles(ProjectSelection selectionPrj, string projectPathName)
		{
			ideaLogger.LogDebug("SaveToFiles start");
			try
			{
				if (selectionPrj != null)
				{
					using (FileStream fileStream = new FileStream(projectPathName, FileMode.Create))
					{
						using StreamWriter sw = new StreamWriter(fileStream, System.Text.Encoding.Unicode);
						XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProjectSelection));
						xmlSerializer.Serialize(sw, selectionPrj);
					}
				}
			}
			catch (Exception exception)
			{
				ideaLogger.LogError("Saving to " + projectPathName + " failed with error ", exception);
			}
			ideaLogger.LogDebug("SaveToFiles end.");
		}

		public ProjectSelection CreateProject(int designCode, SelectionDescriptorSerializable selectionDesc, int projectName)
		{
			ideaLogger.LogDebug("CreateProject start, designCode = " + designCode + ", projectName = " + projectName + ".");
			int designCode2 = 0;
			// Maps design codes to selection codes, for example 8 to 1 and 10 to 4. Any code not
			// listed keeps 0, the same result as code 1.
			switch (designCode)
			{
			case 1:
				designCode2 = 0;
				break;
			case 8:
				designCode2 = 1;
				break;
			case 9:
				designCode2 = 2;
				break;
			case 6:
				designCode2 = 3;
				break;
			case 10:
				designCode2 = 4;
				break;
			case 11:
				designCode2 = 5;
				break;
			}
			ideaLogger.LogDebug("CreateProject end.");
			// The integer projectName is stored as its decimal string, so 12 becomes "12".
			return new ProjectSelection
			{
				DesignCode = designCode2,
				SelectionDescriptorSerializable = selectionDesc,
				Description = projectName.ToString()
			};
		}
	}
}
