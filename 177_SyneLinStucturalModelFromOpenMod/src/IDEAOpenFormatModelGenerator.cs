/*
 * Turns an IDEA open model, given as an XML file or as an in-memory object, plus its optional
 * result set, into a structural model project, and builds connection data and substructures from
 * selected BIM items. The path-based Import stores its arguments in fields and then calls
 * DoImportWork. DoImportWork deserializes the model file, fills the project inside a writable
 * transaction, reads results from the same path with "R" appended, and records the generator
 * origin and the project name. The shared result field carries a failure from DoImportWork back to
 * Import; when it stays null, Import reports success. The object-based Import skips the files and
 * runs the same model and result steps directly.
 */
using GALVENO.DataModel;
using CI.Imports;
using GALVENO.ProjectData;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.Common;
using GALVENO.Common.CheckMember;
using GALVENO.Results;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.IdeaProject;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using StructuralModelTools.Creator;
using SyneLin.OpenModel.Message;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using SyneLin.MPRL;
using PrideZa.Diagnostics;
using StructuralModelTools;
using PrideZa.Translation;

namespace SyneLin.StucturalModelFromOpenModel
{
	public partial class IDEAOpenFormatModelGenerator : IStructModelGenerator, IIdeaOpenModelConverter
	{
		/// <summary>
		/// Debug traces go here, and so do warnings from the file-reading methods, which log an
		/// exception and return false instead of rethrowing it.
		/// </summary>
		private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.stucturalmodelfromopenmodel.ideaopenformatmodelgenerator");

		/// <summary>
		/// workingPath, mprl and sourceFilePath are set by the path-based Import and read by
		/// DoImportWork, which takes no usable parameters of its own.
		/// </summary>
		private string workingPath;

		private IMprlManager mprl;

		private string sourceFilePath;

		/// <summary>
		/// Project being filled. It is replaced only by a non-null caller project; otherwise
		/// OpenIdeaProjectFromIdeaOpenModel creates one and writes it back here through ref.
		/// </summary>
		private IServiceInputParam serviceInputData;

		private bool showUI;

		private ManualResetEvent mre;

		/// <summary>
		/// Null means success. DoImportWork and RunWorkerCompleteds store a failed ImportResult
		/// here, and Import checks it after the work runs.
		/// </summary>
		private ImportResult result;

		/// <summary>
		/// When null, new projects are opened from the working directory through IdeaProjectTools
		/// instead of being created by the factory.
		/// </summary>
		private IStructModelFactory smFactory;

		/// <summary>
		/// Filled from importSettingParam with an as-cast, so a settings object of any other type
		/// leaves it null and the country code is then not taken from settings.
		/// </summary>
		private IIOMSettings IIOMSettings;

		/// <summary>
		/// Initializes a new instance of IDEAOpenFormatModelGenerator.
		/// </summary>
		public IDEAOpenFormatModelGenerator()
		{
			mre = new ManualResetEvent(false);
			showUI = false;
		}

		/// <summary>
		/// Initializes a new instance of IDEAOpenFormatModelGenerator.
		/// </summary>
		public IDEAOpenFormatModelGenerator(IStructModelFactory smFactory)
		{
			this.smFactory = smFactory;

			mre = new ManualResetEvent(false);
			showUI = false;
		}

		#region IStructModelGenerator implementation
		/// <summary>
		/// All four capability flags return false, so callers must not expect this generator to
		/// update the origin, update or recalculate the model, or edit modeler data.
		/// </summary>
		public bool CanUpdateOrigin
		{
			get
			{
				return false;
			}
		}
		public bool CanUpdateModel
		{
			get
			{
				return false;
			}
		}
		public bool CanRecalculateModel
		{
			get
			{
				return false;
			}
		}
		public bool CanEditModelerData
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Used local context locale of import source file. Necessary to data interpretation e.g. sourc file "12.3" could be parsed to 123
		/// </summary>
		public CultureInfo RequiredCulture
		{
			// Overwritten with the current thread's UI culture at the start of each Import call,
			// so a value set beforehand does not survive an import.
			get;
			set;
		}

		/// <summary>
		/// Initialize of generator (for use. e.g. fileName)
		/// </summary>
		/// <param name="param"></param>
		public void Initialize(object param)
		{
		}

		/// <summary>
		/// Converts source file into <param name=”serviceInputParam”>EC3 project</param>.
		/// </summary>
		/// <param name="workingPath">Path to working directory EC3 project will work with.</param>
		/// <param name="sourceFilePath">Path of source file.</param>
		/// <param name="importSettingParam">Additional information for import like settings.</param>
		/// <param name="serviceInputParam">EC3 project.</param>
		/// <returns>ImportResult.</returns>
		public IImportResult Import(string workingPath, IMprlManager mprl, object importSettingParam, out IServiceInputParam serviceInputParam)
		{
			// This overload does no work: it only logs a warning, sets the out project to null and
			// returns null.
			ideaLogger.LogWarning("public IImportResult Import(string workingPath, string sourceFilePath, SyneLin.MPRL.IMprlManager mprl, object importSettingParam, ref IServiceInputParam serviceInputParam) - NOT implemented method !!! - Remove it");
			serviceInputParam = null;
			return null;
		}

		/// <summary>
		/// Gets or sets whether the user interface is shown.
		/// </summary>
		public bool ShowUI
		{
			get
			{
				return showUI;
			}
			set
			{
				showUI = value;
			}
		}

		/// <summary>
		/// Converts source file into <param name=”serviceInputParam”>EC3 project</param>.
		/// </summary>
		/// <param name="workingPath">Path to working directory EC3 project will work with.</param>
		/// <param name="sourceFilePath">Path of source file.</param>
		/// <param name="importSettingParam">Additional information for import like settings.</param>
		/// <param name="serviceInputParam">EC3 project.</param>
		/// <returns>ImportResult.</returns>
		public IImportResult Import(string workingPath, string sourceFilePath, IMprlManager mprl, object importSettingParam, ref IServiceInputParam serviceInputParam)
		{
			ideaLogger.LogDebug("public IImportResult Import(string workingPath, string sourceFilePath, SyneLin.MPRL.IMprlManager mprl, object importSettingParam, ref IServiceInputParam serviceInputParam)");
			// Kept in fields because DoImportWork reads them from there rather than from
			// parameters.
			this.workingPath = workingPath;
			this.mprl = mprl;
			this.sourceFilePath = sourceFilePath;

			RequiredCulture = Thread.CurrentThread.CurrentUICulture;

			IIOMSettings = importSettingParam as IIOMSettings;

			// With a null caller project, the field keeps whatever project an earlier call left,
			// and that project is reused rather than a new one being created.
			if (serviceInputParam != null)
			{
				serviceInputData = serviceInputParam;
			}

			// Cleared so that a failure stored by an earlier call is not reported for this one.
			result = null;
			DoImportWork(null, null);
			if (result != null)
			{
				// On failure the project is still handed back, and it may already hold the model
				// but not the results.
				serviceInputParam = serviceInputData;
				return result;
			}

			ImportResult importResult = new ImportResult();

			importResult.IsStructModel = true;
			importResult.AreResults = true;
			importResult.Status = ImportStatus.OK;

			// The status is OK here, because a failed model or results step returns earlier with a
			// failed result.
			serviceInputParam = serviceInputData;
			return importResult;
		}

		public bool Import(SyneLin.OpenModel.OpenModel ideaOpenModel, SyneLin.OpenModel.Result.OpenModelResult ideaOpenModelResult, ref IServiceInputParam serviceInputParam)
		{
			ideaLogger.LogDebug("public bool Import(OpenModel.OpenModel ideaOpenModel, OpenModel.Result.OpenModelResult ideaOpenModelResult, ref IServiceInputParam serviceInputParam)");
			mprl = null;

			// Because mprl was just set to null, this returns false whenever the caller passes no
			// project.
			if ((serviceInputParam == null) && (mprl == null))
			{
				ideaLogger.LogWarning("method:Import(); Invalid input arguments");
				return false;
			}
			RequiredCulture = Thread.CurrentThread.CurrentUICulture;

			if (serviceInputParam != null)
			{
				serviceInputData = serviceInputParam;
			}

			return DoImporOpenModel(ideaOpenModel, ideaOpenModelResult, ref serviceInputData);
		}

		/// <summary>
		/// An error becomes a failed result carrying the exception text; a normal completion copies
		/// e.Result, which must be an ImportResult or the cast throws.
		/// </summary>
		private void RunWorkerCompleteds(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				result = new ImportResult()
				{
					Status = ImportStatus.Fail,
					Error = ImportError.GeneralError,
					ErrorMessage = e.Error.ToString()
				};
				return;
			}
			if (e.Cancelled)
			{
				ImportResult result = new ImportResult();
				result.Status = ImportStatus.Canceled;
				return;
			}

			result = (ImportResult)e.Result;
		}

		private bool DoImporOpenModel(SyneLin.OpenModel.OpenModel ideaOpenModel, OpenModelResult ideaOpenModelResult, ref IServiceInputParam serviceInputData)
		{
			ideaLogger.LogDebug("method:DoImporOpenModel()");
			// CountryCode.None here means only IIOMSettings can change the design code, and the
			// null project name leaves the existing name untouched.
			bool ok = OpenIdeaProjectFromIdeaOpenModel(ideaOpenModel, null, ref serviceInputData, workingPath, mprl, GALVENO.CountryCode.None);
			// The result step sits first in the && so it runs even if the model step gave false,
			// and false from either step makes the whole import false.
			return AddResultsIntoIdeaProjectFromIdeaOpenModelResult(ideaOpenModelResult, serviceInputData) && ok;
		}

		/// <summary>
		/// The sender and event arguments are ignored; Import calls this directly with nulls.
		/// </summary>
		private void DoImportWork(object sender, DoWorkEventArgs e)
		{
			// If either step fails, a failed result is stored and the origin and project name are
			// not set.
			if (!OpenIdeaProjectFromIdeaOpenModel(sourceFilePath, "", ref serviceInputData, workingPath, mprl))
			{
				result = new ImportResult() { Status = ImportStatus.Fail, Error = ImportError.GeneralError };
				return;
			}

			// The results file is the model path with "R" appended, for example "frame.xml" gives
			// "frame.xmlR"; a missing results file counts as success.
			if (!AddResultsIntoIdeaProjectFromIdeaOpenModelResult(sourceFilePath + "R", serviceInputData, workingPath, mprl))
			{
				result = new ImportResult() { Status = ImportStatus.Fail, Error = ImportError.GeneralError };
				return;
			}

			IDictionary<string, object> map = serviceInputData.StructuralModel.ContainerStorage.NamedInstanceMap;
			StructuralModelOrigin origin = new StructuralModelOrigin("SyneLin.StucturalModelFromOpenModel", "SyneLin.StucturalModelFromOpenModel.IDEAOpenFormatModelGenerator", sourceFilePath);
			// Records which generator and source file produced the model, under the key
			// "ModelGenerator".
			map.Add("ModelGenerator", origin);

			ImportResult importResult = new ImportResult();

			importResult.IsStructModel = true;
			importResult.AreResults = true;
			importResult.Status = ImportStatus.OK;

			// Set project name to original IOM file name
			serviceInputData.ProjectName = sourceFilePath;
		}

		/// <summary>
		/// Opens the file read-only. Any exception from opening, parsing or building the model is
		/// logged, and the method returns false.
		/// </summary>
		public bool OpenIdeaProjectFromIdeaOpenModel(string ideaOpenModelProjectPath, string projectName, ref IServiceInputParam serviceInputParam, string workingPath, IMprlManager mprl)
		{
			ideaLogger.LogDebug($"method:OpenIdeaProjectFromIdeaOpenModel; ideaOpenModelProjectPath = '{ideaOpenModelProjectPath}', projectName = '{projectName}', workingPath = '{workingPath}'");
			bool retVal = true;

			try
			{
				using (FileStream ideaOpenModelXMLReadedFromFile = new FileStream(ideaOpenModelProjectPath, FileMode.Open, FileAccess.Read))
				{
					var settings = new XmlReaderSettings();
					settings.CloseInput = false; // ideaOpenModelXMLReadedFromFile is closed by XML serializer end of using statment
					XmlReader xmlReader = XmlReader.Create(ideaOpenModelXMLReadedFromFile, settings);
					retVal = OpenIdeaProjectFromXMLOpenModel(xmlReader, projectName, ref serviceInputParam, workingPath, mprl);
				}
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("Can not import model from IOM ideaOpenModelProjectPath = '" + ideaOpenModelProjectPath + "'", ex);
				retVal = false;
			}

			return retVal;
		}

		public bool OpenIdeaProjectFromXMLOpenModel(XmlReader openModelXML, string projectName, ref IServiceInputParam serviceInputParam, string workingPath, IMprlManager mprl)
		{
			XmlSerializer ser = new XmlSerializer(typeof(SyneLin.OpenModel.OpenModel));
			SyneLin.OpenModel.OpenModel ideaOpenModel = ser.Deserialize(openModelXML) as SyneLin.OpenModel.OpenModel;
			return OpenIdeaProjectFromIdeaOpenModel(ideaOpenModel, projectName, ref serviceInputParam, workingPath, mprl, GALVENO.CountryCode.None);
		}

		/// <summary>
		/// Uses the given project or creates one, picks the design code, then builds the structural
		/// model from the open model inside a writable transaction.
		/// </summary>
		public bool OpenIdeaProjectFromIdeaOpenModel(SyneLin.OpenModel.OpenModel ideaOpenModel, string projectName, ref IServiceInputParam serviceInputParam, string workingPath, IMprlManager mprl, GALVENO.CountryCode ccFromSettings)
		{
			ideaLogger.LogDebug($"method:OpenIdeaProjectFromIdeaOpenModel(); projectName = '{projectName}', workingPath = '{workingPath}'");
			if (serviceInputParam == null)
			{
				if (smFactory == null)
				{
					serviceInputParam = IdeaProjectTools.OpenProjectFromDir(workingPath, mprl, null, null, false);
				}
				else
				{
					serviceInputParam = smFactory.Create(workingPath, mprl, false);
				}
			}

			// The finally block commits and ends this transaction even when model creation throws,
			// so any partial changes are committed before the exception propagates.
			serviceInputParam.StructuralModel.ContainerStorage.BeginTransaction(TransactionType.Writable);
			try
			{
				IProjectData projectData = null;
				IContainer<IProjectData> containerProjectData;
				// The first existing project data is reused; new project data is created only when
				// the container is missing or empty.
				if (serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer(out containerProjectData))
				{
					projectData = containerProjectData.FirstOrDefault();
				}

				if (projectData == null)
				{
					projectData = serviceInputParam.StructuralModel.ProjectDataClassFactory.CreateProjectData();
				}

				// set correct country 
				// if SETTINGS defined set country from settings
				if (IIOMSettings != null)
				{
					// Settings take precedence over ccFromSettings. With no settings and
					// ccFromSettings equal to None, the design code is left as it is.
					if (IIOMSettings.CountryCode == SyneLin.OpenModel.CountryCode.None)
					{
						ideaLogger.LogWarning("method:OpenIdeaProjectFromIdeaOpenModel; design code must not be OpenModel.CountryCode.None");
						projectData.Code = GALVENO.CountryCode.UserDefined; // none -> not checking
					}
					else
					{
						projectData.Code = IIOMSettings.CountryCode.GetCountryCode();
					}

					serviceInputParam.StructuralModel.SetDesignCode(projectData.Code, mprl);
				}
				else if (ccFromSettings != GALVENO.CountryCode.None)
				{
					projectData.Code = ccFromSettings;
					serviceInputParam.StructuralModel.SetDesignCode(projectData.Code, mprl);
				}

				SyneLin.OpenModel.Message.OpenMessages openMessages = null;

				var creator = new StructuralModelTools.Creator.StructuralModelCreator();
				// Fills the project's structural model from the open model. The messages it
				// reports are not inspected.
				creator.Create(serviceInputParam.StructuralModel, ideaOpenModel, out openMessages);

				// set project name 
				if (serviceInputParam != null)
				{
					// Empty and null names both leave the name unchanged; DoImportWork passes ""
					// and later sets the name to the source path itself.
					if (!string.IsNullOrEmpty(projectName))
					{
						serviceInputParam.ProjectName = projectName;
					}
				}
			}
			finally
			{
				serviceInputParam.StructuralModel.Commit();
				serviceInputParam.StructuralModel.ContainerStorage.EndTransaction();
			}
			// Always true once it returns; failures surface only as exceptions.
			return true;
		}


		/// <summary>
		/// Reads results from a file when one exists and otherwise resets the K2 solver results.
		/// Exceptions are logged and turned into false.
		/// </summary>
		private bool AddResultsIntoIdeaProjectFromIdeaOpenModelResult(string ideaOpenModelResultProjectPath, IServiceInputParam serviceInputParam, string workingPath, IMprlManager mprl)
		{
			ideaLogger.LogDebug($"method:AddResultsIntoIdeaProjectFromIdeaOpenModelResult(); ideaOpenModelResultProjectPath = '{ideaOpenModelResultProjectPath}', workingPath = '{workingPath}'");
			Stream sr = null;
			XmlReader xmlR = null;
			bool retVal = true;

			try
			{
				if (File.Exists(ideaOpenModelResultProjectPath))
				{
					// The results XML is read with XmlResolver set to null, so no external
					// resources are resolved while parsing.
					using (sr = new FileStream(ideaOpenModelResultProjectPath, FileMode.Open))
					{
						xmlR = new XmlTextReader(sr) { XmlResolver = null };

						retVal = AddResultsIntoIdeaProjectFromXMLOpenModelResult(xmlR, serviceInputParam);
					}
				}
				else
				{
					// clear results at least
					IAnalysisModelManager amm = ((IAnalysisModelManagerProvider)serviceInputParam.StructuralModel).AnalysisModelManagerData;
					// Without a results file, the old K2 solver result folder is deleted and a
					// fresh K2 descriptor is registered, so no earlier results remain attached.
					AnalysisModelDescriptor amd = new AnalysisModelDescriptor();
					amd.AnalysisSolverType = SolverType.K2Solver;
					amd.RelativePath = GALVENO.Common.DefaultFileNames.K2SolverRelativeResultLocation;
					// The folder is the project working directory combined with the analysis model
					// directory and the descriptor's relative path.
					string analysisModelPath = Path.Combine(serviceInputParam.StructModelWorkingDirectory, GALVENO.Common.DefaultFileNames.AnalysisModelDirectory, amd.RelativePath);
					if (Directory.Exists(analysisModelPath))
					{
						Directory.Delete(analysisModelPath, true);
					}
					amm.AddDescriptor(amd);
				}
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("method:AddResultsIntoIdeaProjectFromIdeaOpenModelResult(); ERROR", ex);
				retVal = false;
			}
			finally
			{
				// The reader is closed before its underlying stream, and both are closed even
				// after an exception.
				if (xmlR != null)
				{
					xmlR.Close();
				}
				if (sr != null)
				{
					sr.Close();
				}
			}

			return retVal;
		}

		public bool AddResultsIntoIdeaProjectFromXMLOpenModelResult(XmlReader openModelResultXML, IServiceInputParam serviceInputParam)
		{
			// A null project gives false before anything is read.
			if (serviceInputParam == null)
			{
				return false;
			}

			XmlSerializer ser = new XmlSerializer(typeof(SyneLin.OpenModel.Result.OpenModelResult));
			SyneLin.OpenModel.Result.OpenModelResult ideaOpenModelResult = ser.Deserialize(openModelResultXML)
				as SyneLin.OpenModel.Result.OpenModelResult;

			return AddResultsIntoIdeaProjectFromIdeaOpenModelResult(ideaOpenModelResult, serviceInputParam);
		}

		public bool AddResultsIntoIdeaProjectFromIdeaOpenModelResult(SyneLin.OpenModel.Result.OpenModelResult openModelModelResult, IServiceInputParam serviceInputParam)
		{
			ideaLogger.LogDebug("method:AddResultsIntoIdeaProjectFromIdeaOpenModelResult();");

			// Result creation works on the project's structural model and working directory; this
			// method always returns true, and failures throw.
			var rsi = new ResultsToSMCreator(serviceInputParam.StructuralModel, serviceInputParam.StructModelWorkingDirectory);
			rsi.ServiceInputParam = serviceInputParam;
			rsi.CreateFromSimpleModel(openModelModelResult);
			return true;
		}

		/// <summary>
		/// Creates of CoonectionPoint and his sources based of items and others arguments.
		/// </summary>
		/// <param name="items">Member or connection point on which is clicked.</param>
		/// <param name="serviceInputParam">Project quantities.</param>
		/// <returns></returns>
		public IList<IConnectionPoint> ConnectionDataUpdate(List<SyneLin.OpenModel.BIMItemId> items, IServiceInputParam serviceInputParam)
		{
			IList<IConnectionPoint> retVal = new List<IConnectionPoint>();

			IContainer<IConnectionPoint> containerConectionPoint = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IConnectionPoint>();

			CheckMemberFactory checkMemberF = new CheckMemberFactory(serviceInputParam.StructuralModel.ContainerStorage);
			// Only connection point items are handled; items of other types are ignored.
			foreach (var item in items.Where(it => it.Type == SyneLin.OpenModel.BIMItemType.ConnectionPoint))
			{
				IConnectionPoint conectionPoint;
				// Ids not found leave the reference null, and those items are skipped rather than
				// reported.
				containerConectionPoint.TryGetValue(item.Id, out conectionPoint);

				if (conectionPoint != null)
				{
					// Each found point is passed to ConnectionDataSet with true before it is
					// returned.
					ConnectionDataSet(serviceInputParam, checkMemberF, conectionPoint, true);
					retVal.Add(conectionPoint);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Creates of SubStructure based of items(IStructureElement, IConnectionPoint), ServiceInputParam project quantities.
		/// </summary>
		/// <param name="items">IStructureElement, IConnectionPoint.</param>
		/// <param name="serviceInputParam">Project quantities.</param>
		/// <returns>Created of SubStructure.</returns>
		public ISubStructure SubStructureGenerator(List<SyneLin.OpenModel.BIMItemId> items, IServiceInputParam serviceInputParam)
		{
			return SubStructureGenerator(items, serviceInputParam.StructuralModel);
		}

		/// <summary>
		/// Creates of SubStructure based of items(IStructureElement, IConnectionPoint), ServiceInputParam project quantities.
		/// </summary>
		/// <param name="items">IStructureElement, IConnectionPoint.</param>
		/// <param name="structModel">Structural model.</param>
		/// <returns>Created of SubStructure.</returns>
		public ISubStructure SubStructureGenerator(List<SyneLin.OpenModel.BIMItemId> items, IStructuralModel structModel)
		{
			CheckMemberFactory factory = new CheckMemberFactory(structModel.ContainerStorage);
			IContainer<IMember1D> containerMember = structModel.ContainerStorage.GetContainer<IMember1D>();
			IList<GALVENO.Common.CheckMember.IDesignMember> designMember = new List<GALVENO.Common.CheckMember.IDesignMember>();
			IList<GALVENO.Common.CheckMember.IDesignMember> foreigginMember = new List<GALVENO.Common.CheckMember.IDesignMember>();
			List<IConnectionPoint> foreigginConectionPoint = new List<IConnectionPoint>();

			IList<IConnectionPoint> connectionPoints = new List<IConnectionPoint>();
			IContainer<IConnectionPoint> containerConectionPoint = structModel.ContainerStorage.GetContainer<IConnectionPoint>();

			IContainer<ISubStructure> containerSubStructure = structModel.ContainerStorage.GetContainer<ISubStructure>();
			IContainer<IConnectionPoint> containerCP = structModel.ContainerStorage.GetContainer<IConnectionPoint>();
			// Selected members are grouped into design members, and selected connection points are
			// gathered without repeats.
			foreach (var item in items)
			{
				switch (item.Type)
				{
					case SyneLin.OpenModel.BIMItemType.Member1D:
						IMember1D member;
						containerMember.GetElements().TryGetValue(item.Id, out member);
						// Members without 1D elements are skipped and never become part of the
						// substructure.
						if (member.Elements1D.Count == 0)
						{
							continue;
						}

						// Reuses the design member this member already belongs to, or creates one
						// with the member's id and name that holds just this member.
						GALVENO.Common.CheckMember.IDesignMember design = MemberDesignGroupTools.GetDesignMemberSafe(structModel.ContainerStorage, member);

						if (design == null)
						{
							design = factory.CreateDesignMember(member.Id);
							design.Name = member.Name;
							design.AddMember(member, structModel.ContainerStorage);
						}

						// Several selected members can share one design member, so it is added
						// only once.
						if (!designMember.Contains(design))
						{
							designMember.Add(design);
						}

						break;
					case SyneLin.OpenModel.BIMItemType.ConnectionPoint:
						IConnectionPoint conectionPoint;
						containerCP.GetElements().TryGetValue(item.Id, out conectionPoint);

						if (!connectionPoints.Contains(conectionPoint))
						{
							connectionPoints.Add(conectionPoint);
						}
						break;
					default:
						break;
				}
			}

			// Design members attached to the selected connection points but not selected directly
			// are gathered as foreign members. Only values that are IDesignMember are taken.
			foreach (IConnectionPoint connectionPoint in connectionPoints)
			{
				foreach (IConnectedMember member in connectionPoint.ConnectedMembers)
				{
					if (member.DesignMember is GALVENO.Common.CheckMember.IDesignMember && !designMember.Contains(member.DesignMember as GALVENO.Common.CheckMember.IDesignMember))
					{
						foreigginMember.Add(member.DesignMember as GALVENO.Common.CheckMember.IDesignMember);
					}
				}
			}

			// The selected design members, the foreign ones and the connection points together
			// define the new substructure.
			return AddSubStructure(containerSubStructure, designMember, foreigginMember, connectionPoints, structModel);
		}

		/// <summary>
		/// Assigns shared member data to a design member in a substructure. Only concrete beams and
		/// columns receive data; every other case gets null.
		/// </summary>
		private void CreateMemberData(IDesignMemberInSubStructure dmInSs, IStructuralModel structModel)
		{
			IContainer<IMemberData> containerMemberData = structModel.ContainerStorage.GetContainer<IMemberData>();

			IMemberData memberData = null;
			try
			{
				// Only the first member, its first 1D element, and the first component of that
				// element's start cross-section decide the material test.
				IMember1D member = dmInSs.DesignMember.Members[0] as IMember1D;
				// only concrete beams and columns are supported
				if (member != null && member.Elements1D[0].CrossSectionBegin.Components.Items[0].Material is IMatConcrete)
				{
					switch (member.Member1DType)
					{
						case Member1DType.Beam:
							// Reuses the first beam data in the model, so all concrete beams share
							// it. A new one is named from Resources.Beam plus the next id, for
							// example "Beam 3".
							memberData = containerMemberData.FirstOrDefault(it => it.MemberType == GALVENO.StructModel.Structure.MemberType.Beam);
							if (memberData == null)
							{
								memberData = structModel.MemberDataFactory.CreateBeamData();
								memberData.Name = string.Format("{0} {1}", Resources.Beam, structModel.MemberDataFactory.GetNextId());
								structModel.MemberDataFactory.Add(memberData);
							}
							break;
						case Member1DType.Column:
							// Columns follow the beam rule: the first existing column data is
							// shared, or a new one named from Resources.Column and the next id is
							// created.
							memberData = containerMemberData.FirstOrDefault(it => it.MemberType == GALVENO.StructModel.Structure.MemberType.Column);
							if (memberData == null)
							{
								memberData = structModel.MemberDataFactory.CreateColumnData();
								memberData.Name = string.Format("{0} {1}", Resources.Column, structModel.MemberDataFactory.GetNextId());
								structModel.MemberDataFactory.Add(memberData);
							}
							break;
						default:
							break;
					}
				}
			}
			catch (NotSupportedException)
			{
				memberData = null;
			}
			catch (NotImplementedException)
			{
				memberData = null;
			}

			// Always assigned, so any previous member data on the design member is replaced,
			// possibly with null.
			dmInSs.MemberData = memberData;
		}
		#endregion
	}
}
