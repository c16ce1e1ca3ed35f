/*
 * Builds connection-design projects from a structural model. For the chosen connection points it
 * assembles a ConDataContract with materials, cross sections, beam segments and load effects, then
 * writes it with settings, telemetry and a thumbnail into a temporary folder and packs that folder
 * as a 7z archive, which is returned as bytes. CreateConDataContract drives the work for each
 * connection. AddBeamsToConnection stores a beam id on each member, and AddResults later reads
 * that id back when it attaches internal forces for each dangerous combination. GetResultsTo_csv
 * uses the same beam and results path to export forces as semicolon-separated text, and the
 * process-wide SharedAppData.Container is filled on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Sync;
using ConModeler.Data;
using SyneLin.WsLibCssService;
using SyneLin.Common;
using CI.ArchiveTools;
using System.IO;
using GALVENO.Common;
using SyneLin.Connections.Data;
using SyneLin.Connections;
using ConModeler.ConnectionPlugIn;
using GALVENO.Common.Tools;
using SyneLin.WsLibCssService.Mat;
using SyneLin.WsLib;
using SyneLin.WsBase;
using SyneLin.MPRL;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.WsLibCssService.Lib;
using PrideZa.Diagnostics;
using GALVENO.Results;
using GALVENO.StructModel.Structure;
using GALVENO.Services.Common;
using GALVENO;
using GALVENO.Geometry3D;
using static GALVENO.ApplicationSettings.ProjectSettingsCsv;
using ConnectionSettingsProvider = SyneLin.WsLibCssService.ConnectionSettingsProvider;
using ConModeler.ConnectionPlugIn.DataContract;
using ConModeler.ConnectionPlugIn.Service.Tools;
using PrideZa.Diagnostics.ExceptionHandler;
using SyneLin.Connections.Topology;
using Unity;
using SyneLin.WsBasicTypes;
using System.Text;
using ProjectType = PrideZa.Diagnostics.ProjectType;

namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// Holds the structural-model input and the connection descriptor source; every instance method
	/// reads its model, topology and results through these two references.
	/// </summary>
	public class ConProjFactory
	{
		/// <summary>
		/// One logger shared by all instances and by the static methods; it only receives debug,
		/// trace and warning messages.
		/// </summary>
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("bimtoconnections.conprojfactory");
		/// <summary>
		/// Resolves a node id into its connection descriptor and display name; each selected node
		/// goes through it once per call.
		/// </summary>
		private readonly IConDescriptorProvider conDescriptorProvider;
		/// <summary>
		/// Gives access to the structural model containers, the analysis model and the result
		/// manager; AddResults returns early when the last two are absent.
		/// </summary>
		private readonly IServiceInputParam serviceInputParam;
		/// <summary>
		/// Scale for RoundValue: values are multiplied by this, rounded to a whole number and
		/// divided back, which keeps three decimal places.
		/// </summary>
		private const double CC = 1000.0;

        /// <summary>
        /// Only stores the two dependencies; nothing is read or validated until a project is built.
        /// </summary>
        public ConProjFactory(IServiceInputParam serviceInputParam, IConDescriptorProvider conDescriptorProvider)
		{
			this.serviceInputParam = serviceInputParam;
            this.conDescriptorProvider = conDescriptorProvider;
		}

		/// <summary>
		/// Builds the data contract, then archives it together with the project settings folder
		/// from the working directory, when that folder exists.
		/// </summary>
		public byte[] GetConnectionProject(List<int> selectedNodes, IdeaConImportSettings importSettings, byte[] connectionTemplate, SyneLin.OpenModel.OpenModel openModel, MemoryStream picture, CodeEditionData codeEditionData = null)
		{
			ideaLogger.LogDebug("GetConnectionProject");

            var project = CreateConDataContract(selectedNodes, importSettings, connectionTemplate, openModel, codeEditionData);
			// An empty string makes the static overload skip copying settings, so every fallback
			// below resets to it.
			string projectSettingsDir = string.Empty;
			if(!string.IsNullOrEmpty(serviceInputParam?.StructModelWorkingDirectory))
			{
				// The settings folder is expected under the structural model's working directory,
				// under a fixed subfolder name.
				projectSettingsDir = System.IO.Path.Combine(serviceInputParam.StructModelWorkingDirectory, Constants.CCM_ProjectSettingsDir);
				if(!Directory.Exists(projectSettingsDir))
				{
					// A path that does not exist on disk is dropped rather than passed on, so the
					// copy step never sees it.
					projectSettingsDir = string.Empty;
				}
			}

			return GetConnectionProject(project, projectSettingsDir, picture, importSettings);
		}

		/// <summary>
		/// Writes the contract into a uniquely named temporary archive, reads the whole file into
		/// memory and removes both the temporary folder and the archive before returning. If
		/// anything throws, the exception propagates after cleanup and no bytes are returned.
		/// </summary>
		public static byte[] GetConnectionProject(ConDataContract project, string projectSettingsDir, MemoryStream picture, IdeaConImportSettings importSettings)
		{
			ideaLogger.LogDebug("GetConnectionProject");
			// All temporary data goes under a SYNELIN folder in the user's local application data.
			string projTempDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN");
			// The archive and the working folder get separate new GUIDs, so concurrent calls do
			// not collide on file names.
			string tempFileName = Path.Combine(projTempDir, Guid.NewGuid().ToString() + ".7z");
			string tempDir = Path.Combine(projTempDir, Guid.NewGuid().ToString());
			byte[] data = null;
			try
			{
				CreateConProjFile(project, tempFileName, tempDir, projectSettingsDir, picture, importSettings);
				// The archive is read only after CreateConProjFile has finished compressing, so
				// the file is complete at this point.
				using (var fs = new FileStream(tempFileName, FileMode.Open, FileAccess.Read))
				{					
					using (var ms = new MemoryStream())
					{
						fs.CopyTo(ms);
						data = ms.ToArray();
					}
					fs.Close();
				}
			}
			finally
			{
				// The nested finally makes sure the archive file is deleted even when deleting the
				// working folder throws.
				try
				{
					if (Directory.Exists(tempDir))
					{
						// Recursive delete removes the extracted model data, settings copy,
						// telemetry file and thumbnail together.
						Directory.Delete(tempDir, true);
					}
				}
				finally
				{
					if (File.Exists(tempFileName))
					{
						File.Delete(tempFileName);
					}
				}
			}

			// Holds the archive bytes, or stays null if reading never completed.
			return data;
		}

        /// <summary>
        /// Used to decide whether the project name from the import settings is a real title or just
        /// an identifier.
        /// </summary>
        public bool IsGuid(string input)
        {
            Guid myguid;

            return Guid.TryParse(input, out myguid);
        }

		/// <summary>
		/// Builds the full connection project in memory. It picks the nodes, makes sure the shared
		/// service container is ready, copies project data and the code setup, creates one ConnData
		/// per node with beams and results, optionally applies a template with default bolts and
		/// materials, and finally overrides the code setup from the open model.
		/// </summary>
		public ConDataContract CreateConDataContract(List<int> selectedNodes, IdeaConImportSettings importSettings, byte[] connectionTemplateBuff, SyneLin.OpenModel.OpenModel openModel, CodeEditionData codeEditionData = null)
		{
			ideaLogger.LogDebug("CreateConDataContract() started");

			// A null list means all connection points; an empty list is kept as given and yields a
			// project with no connections.
			if (selectedNodes == null)
			{
                // Without a connection-point container there is nothing to import, so this is
                // reported to the caller as an error with a resource message.
                if (!serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out var ctrConnection))

                {
                    ideaLogger.LogDebug("CreateConDataContract : No connection in the project.");
                    throw new IdeaException(Properties.Resources.MissingConnectionPts);
                } 


                // The container keys are the node ids used for all later lookups, including
                // GetPoint and the results lookup.
                selectedNodes = ctrConnection.GetElements().Keys.ToList();

				ideaLogger.LogDebug($"CreateConDataContract : Selecting all ({selectedNodes.Count}) connection points in the project.");
			}

			// The service container is process-wide static state; the first call fills it, and
			// later calls only add what is missing, so repeated imports reuse the same providers.
			if(SharedAppData.Container == null)
			{
				ideaLogger.LogDebug("CreateConDataContract : SharedAppData.Container is null. Creating the a instance");

				var container = new UnityContainer();
				// Diagnostics are registered before anything else, because the fastener library
				// factory is resolved from this same container.
				SharedAppData.Container = container.AddIdeaDiagnostics();
				var fm = new UnitsProvider();
				SharedAppData.Container.RegisterInstance<IUnitsProvider>(fm);
				var fltFactory = SharedAppData.Container.Resolve<FastenerLibFactory>();
				SharedAppData.Container.RegisterInstance<FastenerLibFactory>(fltFactory);
				// The default storage type is set before the manager is created, so the manager
				// and the storage agree on the database back end.
				SyneLin.MprlModel.StorageManager.StorageManager.DefaultStorageType = SyneLin.MprlModel.StorageManager.StorageType.DataBase;
				var storageManager = new SyneLin.MprlManager.MprlManager(SyneLin.MprlModel.StorageManager.StorageType.DataBase);
				SharedAppData.Container.RegisterInstance<IMprlManager>(storageManager);

				// The material library storage is also static and is only initialized when no
				// earlier call created it.
				if (SyneLin.WsLibCssService.MprlSimpleService.MprlStorage == null)
				{
					ideaLogger.LogDebug("CreateConDataContract : Missing MprlStrorage - creating the new one");
					SyneLin.WsLibCssService.MprlSimpleService.InitializeDataStorage(SyneLin.MprlModel.StorageManager.StorageType.DataBase, null);
					ideaLogger.LogDebug("CreateConDataContract : Mprl data storage was initialized.");
				}
				ideaLogger.LogDebug("CreateConDataContract : SharedAppData.Container was filled.");
			}
			else
			{
				ideaLogger.LogDebug("CreateConDataContract : SharedAppData.Container exists.");
				// An existing container may come from another host; only the units provider and
				// the library manager are checked and added when missing.
				if(!SharedAppData.Container.IsRegistered<IUnitsProvider>())
				{
					ideaLogger.LogDebug("CreateConDataContract : missing unit provider - creating a new instance");
					var fm = new UnitsProvider();
					SharedAppData.Container.RegisterInstance<IUnitsProvider>(fm);
				}

				if (!SharedAppData.Container.IsRegistered<IMprlManager>())
				{
					ideaLogger.LogDebug("CreateConDataContract : missing Mprl Manager - creating a new instance");
					SyneLin.MprlModel.StorageManager.StorageManager.DefaultStorageType = SyneLin.MprlModel.StorageManager.StorageType.DataBase;
					var storageManager = new SyneLin.MprlManager.MprlManager(SyneLin.MprlModel.StorageManager.StorageType.DataBase);
					SharedAppData.Container.RegisterInstance<IMprlManager>(storageManager);

					if (SyneLin.WsLibCssService.MprlSimpleService.MprlStorage == null)
					{
						SyneLin.WsLibCssService.MprlSimpleService.InitializeDataStorage(SyneLin.MprlModel.StorageManager.StorageType.DataBase, null);
					}
				}
			}

			ideaLogger.LogDebug("CreateConDataContract : starting to generate data contract");


			// Every project starts from the steel design defaults; code-specific settings are
			// filled in below.
			var project = ConDataContract.CreateDefault(SyneLin.WsLibCssService.CodeType.SteelDesign);

			// Material and cross-section tables live for the whole call, so a material or section
			// shared by several connections is converted and stored only once.
			var materials = new MaterialContainerConversionTable();
			var crossSections = new Dictionary<int, ICrossSection>();

			// Project data is optional; when no container or no entry exists, the defaults from
			// CreateDefault stay.
			if (serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IProjectData>(out IContainer<IProjectData> projectDataCont))
			{
				if (projectDataCont.Any())
				{
					var projectData = projectDataCont.First();

                    // A name that is empty or parses as a GUID is treated as having no title, and
                    // the model's project name is used instead.
                    if (String.IsNullOrEmpty(importSettings?.ProjectName) || IsGuid(importSettings?.ProjectName))
                    {
                        project.ProjectData.Name = projectData.ProjectName;
                    }
                    else
                    {
						// Otherwise name and description are joined, for example "Hall" and
						// "Frame" give "Hall - Frame".
						project.ProjectData.Name = $"{importSettings.ProjectName} - {importSettings.ProjectDescription}";
                    }					
					project.ProjectData.Description = projectData.Description;
					project.ProjectData.Author = projectData.Author;
					project.ProjectData.Date = projectData.DateOfCreate;
					project.ProjectData.Number = projectData.ProjectNo;
                    // Settings are read for the model's code, the one the project is given on the
                    // next line and whose code setup TypeId is stored below.
                    var itemData = SettingsStorage.ReadData(typeof(SyneLin.WsLib.LibItemData), (new Guid(ConModeler.ConnectionPlugIn.CodeSetupGUID.GetID(projectData.Code.GetCodeType()))).ToString());
                    project.ProjectData.CountryCode = projectData.Code.GetCodeType();
					// The seven listed codes get a code setup whose TypeId matches the country
					// code and whose data was read from settings. US and AU keep the default code
					// setup. Any other code stops the import with NotImplementedException.
					switch(projectData.Code)
					{
						case CountryCode.CZ:
						case CountryCode.DE:
						case CountryCode.EN:
						case CountryCode.ES:
						case CountryCode.FR:
						case CountryCode.NL:
						case CountryCode.PL:
							project.CodeSetup = new SyneLin.WsLib.WsLibData()
							{
								TypeId = new Guid(ConModeler.ConnectionPlugIn.CodeSetupGUID.GetID(project.ProjectData.CountryCode)),
								LibData = itemData != null ? itemData as SyneLin.WsLib.LibItemData : null
                            };
							break;
						case CountryCode.US:
							break;
						case CountryCode.AU:
							break;
						default:
							{
								string exMessage = $"CreateConDataContract '{projectData.Code}'";
								ideaLogger.LogDebug(exMessage);
								throw new NotImplementedException(exMessage);
							}
					}

                    ideaLogger.LogDebug($"Country code: {projectData.Code}");
                }
			}

			// Created once here so the plate and weld materials from the import settings are added
			// to this project.
			var materialProvider = new MaterialProvider(project);
			// Nodes are processed in list order; each one becomes a connection keyed by its node
			// id.
			for (int i = 0; i < selectedNodes.Count; i++)
			{
				var nodeId = selectedNodes[i];
				// The descriptor gives the topology, meaning the ordered members meeting at the
				// node, from which beams and results are built.
				conDescriptorProvider.GetConnectionDescriptor(nodeId, out var conDescriptor, out var nodeName);

				ideaLogger.LogDebug($"CreateConDataContract : starting connection {nodeId}, name = '{nodeName}'");
                var topo = conDescriptor.GetTopology();

				// Each connection starts from fresh defaults; header fields are then set from the
				// node.
				var connectionData = ConnData.Default;
				connectionData.Id = nodeId;
				connectionData.Header.Name = nodeName;
				connectionData.Header.NodeId = nodeId;
				connectionData.Header.CheckEquilibrium = true;
				// The position is taken from the connection point with the same id in the
				// structural model.
				connectionData.Header.Position = GetPoint(nodeId);

				connectionData.Header.DesignCode = project.ProjectData.CountryCode;
				// Runs after DesignCode is set so the code-dependent defaults match the project's
				// code.
				connectionData.Header.CreateCodeDependentDataDefault(codeEditionData);

				// When set, beam ids follow the structural member ids instead of a running counter
				// from 1.
				bool sortMembersById = importSettings != null && importSettings.OrderMembersById;
				// Must run before AddResults: it writes the beam id back onto each related member,
				// and AddResults reads that id as the force's BeamId.
				AddBeamsToConnection(project, materials, crossSections, topo, connectionData, out var topoBeams, sortMembersById);

                ideaLogger.LogDebug($"CreateConDataContract : {connectionData?.Beams?.Count} beams were created");

				// Results are read again from the structural model; the segment data list is
				// passed along with them.
				AddResults(connectionData, topo, topoBeams, importSettings);

				project.Connections.Add(nodeId, connectionData);

				ideaLogger.LogDebug($"CreateConDataContract : New connection Id: {nodeId}, number of members: {connectionData?.Beams?.Count}");
			}

			// The template branch only runs when template bytes are given; without them no bolt
			// assembly or default materials are added.
			if (connectionTemplateBuff != null)
			{
                ideaLogger.LogDebug($"CreateConDataContract : applying template");
				// Collects the defaults that ApplyTemplate receives: bolt assembly id and plate
				// and weld material references.
				TemplateSetting defaultSettings = new TemplateSetting();

				try
				{                   
					// Create bolts using importSettings
					if (importSettings != null && !string.IsNullOrEmpty(importSettings.DefaultBoltAssembly))
					{
						// Looks up the named bolt assembly for the project's code; only the first
						// item of the returned tuple is used.
						var boltAssemblyData = ConModeler.ConnectionPlugIn.Service.Tools.ConnectionModelHelper.GetBoltAssemblyDataByName(SharedAppData.Container, importSettings.DefaultBoltAssembly, project.ProjectData.CountryCode, materials).Item1;
						// Exactly one bolt assembly is added in either branch, and it always gets
						// id 1, which the template settings then reference.
						boltAssemblyData.Id = 1;
						project.BoltAssembly.Add(boltAssemblyData.Id, boltAssemblyData);

						defaultSettings.DefaultBoltAssemblyID = boltAssemblyData.Id;
					}
					else
					{
						// Use firs item from DB as default
						var boltAssemblyData = ConnectionModelHelperLite.GetBoltAssemblyData(SharedAppData.Container, null, project.ProjectData.CountryCode, materials);
						// Same as above, but with no name given, so the helper's default choice is
						// used.
						boltAssemblyData.Id = 1;
						project.BoltAssembly.Add(boltAssemblyData.Id, boltAssemblyData);
						defaultSettings.DefaultBoltAssemblyID = boltAssemblyData.Id;
					}

					// Create plate and weld material
					int plateMatID = 0;
					// Without a named material the plate material stays unset and plateMatID stays
					// 0.
					if (importSettings != null &&  !string.IsNullOrEmpty(importSettings.DefaultSteelMaterial))
					{
						plateMatID = materialProvider.GetSteelMaterial(importSettings.DefaultSteelMaterial);
						// Materials are referenced by a '#' followed by their id, for example "#3"
						// for id 3, the same form used for cross sections in segment data.
						defaultSettings.PlateMaterial = "#" + plateMatID.ToString();
					}

					int weldMatID = 0;
					if (importSettings != null && !string.IsNullOrEmpty(importSettings.DefaultWeldMaterial))
					{
                        weldMatID = materialProvider.GetSteelMaterial(importSettings.DefaultWeldMaterial);
						defaultSettings.WeldMaterial = "#" + weldMatID.ToString();
                    }

                    // The returned contract replaces the local reference, so later steps work on
                    // whatever ApplyTemplate gives back.
                    project = ApplyTemplate(selectedNodes, defaultSettings, connectionTemplateBuff, project);
				}
				catch (Exception e)
				{
					// The original exception is only logged; the caller receives a generic
					// template error from resources.
					ideaLogger.LogDebug("CreateConDataContract : Appying connection template failed", e);
					throw new IdeaException(Properties.Resources.ApplyingTemplateFailedErr);
				}
            }
            // Set code settings from IOM
            if (openModel != null && openModel.ConnectionSetup != null)
            {
                ideaLogger.LogDebug("CreateConDataContract : IOM exists and ConnectionSetup is not null.");

                // A separate container with its own units provider is created here, while the code
                // setup factory is resolved from the shared one.
                IUnityContainer container = (new UnityContainer()).AddIdeaDiagnostics();
                container.RegisterInstance<IUnitsProvider>(new UnitsProvider());
                // The library type is chosen by the TypeId set in the country-code switch, or by
                // the default one.
                var factory = SharedAppData.Container.Resolve<CodeSetupFactory>();
                var lib = factory.CreateType(project.CodeSetup.TypeId);
                // The settings data stored earlier is replaced by a clone of the library's initial
                // data, which FromIOM then overwrites with the open model's setup.
                project.CodeSetup.LibData = lib.CreateDefine().InitData.Clone();
                lib.FromIOM(project.CodeSetup.LibData, openModel.ConnectionSetup);

                ideaLogger.LogDebug("CreateConDataContract : Code setup was set from IOM");
            }

			ideaLogger.LogDebug($"CreateConDataContract : succeeded. Numbers of created connections : {project.Connections.Count}, cross-sections: {project.CrossSection.Count}, materials :{project.Material.Count}");
			return project;
		}

		/// <summary>
		/// Looks up the connection point with the given id and copies its node coordinates into an
		/// open-model point.
		/// </summary>
		private SyneLin.OpenModel.Geometry3D.Point3D GetPoint(int conId)
		{
			serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out var ctrConnection);

			// The ids are dictionary keys, so at most one entry matches.
			KeyValuePair<int, IConnectionPoint> node = ctrConnection.GetElements().FirstOrDefault(p => p.Key == conId);
			IPoint3D conPoint = node.Value.Node;

			return new SyneLin.OpenModel.Geometry3D.Point3D()
			{
				X = conPoint.X,
				Y = conPoint.Y,
				Z = conPoint.Z,
			};
		}

		/// <summary>
		/// Fills a fresh working folder with the project's files and compresses the whole folder
		/// into the target archive. The folder is expected not to exist yet; the model file is
		/// opened with CreateNew.
		/// </summary>
		private static void CreateConProjFile(
			ConDataContract project, 
			string tempFileName, 
			string projTempDir,
			string defaultSettingsDir,
			MemoryStream picture,
			IdeaConImportSettings importSettings)
		{
			ideaLogger.LogDebug($"CreateConProjFile tempFileName = '{tempFileName}' defaultSettingsDir = '{defaultSettingsDir}'");

			// Called with the contract before anything is written, so the serialized data already
			// carries the updated information.
			ConModeler.Tools.ISTools.UpdateISInfo(project, 0);
			// The model data goes into a fixed subfolder; the connection data file name is fixed
			// as well.
			Directory.CreateDirectory(projTempDir);
			string modelerDataDir = System.IO.Path.Combine(projTempDir, DefaultFileNames.ModelerDataDirectory);
			Directory.CreateDirectory(modelerDataDir);
			string tempFileNameModeler = System.IO.Path.Combine(modelerDataDir, DefaultFileNames.ConnectionWsData);


            // The settings copy is recursive and lands in the same subfolder name the working
            // directory uses.
            if (!string.IsNullOrEmpty(defaultSettingsDir))
            {
                if(Directory.Exists(defaultSettingsDir))
                {
                    string settingsPath = Path.Combine(projTempDir, Constants.CCM_ProjectSettingsDir);
	                GALVENO.Common.Tools.DiskOperations.DirectoryCopy(defaultSettingsDir, settingsPath, true);
                }
            }

			// Telemetry is only written when the import names a source application; any failure is
			// logged as a warning and does not stop the archive from being built.
			if (!string.IsNullOrEmpty(importSettings?.BimAppCode))
			{
				try
				{
					// Telemetry is stored as a file inside the working folder, so it is packed
					// into the archive.
					var storedTelemetry = new ProjItemsTelemetryStorage(new TelemetryFileStreamProvider(Path.Combine(projTempDir, ProjItemsTelemetryStorage.TelemetryFileName)));
					var telemetryLogger = new ProjectTelemetryLogger(null);
					IProjItemTelemetryReporter telemetryReporter = new ProjItemTelemetryReporter(storedTelemetry, telemetryLogger);

					foreach (KeyValuePair<int, ConnData> pair in project.Connections)
					{
						// One import record per connection, tagged with its connection id, design
						// code and source application code.
						telemetryReporter.Import(pair.Value.Header.ConnectionID.ToString(), ProjectType.Imported, pair.Value.Header.DesignCode.ToString(), importSettings.BimAppCode);
					}
				}
				catch (Exception ex)
				{
					ideaLogger.LogWarning("GetConnectionProject : reporting to telemetry failed", ex);
				}
			}

			// The contract is stored as XML; CreateNew throws if the file already exists.
			using (var fsm = new FileStream(tempFileNameModeler, FileMode.CreateNew, FileAccess.Write))
			{
				DataSerializer<ConDataContract>.WriteXML(fsm, project);
			}
            
            // Only one thumbnail is written, named after the first connection's id; with a picture
            // but no connections, First throws.
            if (picture != null)
            {
	            string destFile = System.IO.Path.Combine(projTempDir, "Thumbnails");
                if (!System.IO.Directory.Exists(destFile))
                {
					Directory.CreateDirectory(destFile);
                }

                // For example a connection whose ConnectionID is 12 gets Thumbnails/12.png.
                string fileName = System.IO.Path.Combine(destFile, project.Connections.First().Value.Header.ConnectionID.ToString() + ".png");
                ideaLogger.LogDebug("CreateConProjFile : writing thumbnail : '" + fileName + "'");
                using (FileStream fs = new FileStream(fileName, FileMode.CreateNew))
                {
                    picture.WriteTo(fs);
                }
			}

            ideaLogger.LogDebug("CreateConProjFile : creating file '" + tempFileName + "'");
            // Packs the whole working folder in 7z format into the archive path; the boolean
            // argument is passed to the compressor unchanged.
            new ProjectCompressor().Compress(projTempDir, tempFileName, "-t7z", false);

		}

		/// <summary>
		/// Turns each ordered topology member into a beam of the connection. Materials and cross
		/// sections are registered in the shared tables on first use, and each beam gets a segment
		/// command whose data comes from CreateSegmentData. The created segment data is returned
		/// through the out list in beam order.
		/// </summary>
		private void AddBeamsToConnection(
			ConDataContract project,
			IMaterialContainerConversionTable materials, 
			Dictionary<int, ICrossSection> crossSections, 
			IConnectionTopology topo,
			ConnData connectionData,
			out List<CreateSegmentCommandData> createdSegmentsData,
			bool sortMembersByIDs)
		{
			ideaLogger.LogDebug($"AddBeamsToConnection : connection name '{connectionData?.Header?.Name}'");

			// The out list is always new, so the caller gets only this connection's segments.
			createdSegmentsData = new List<CreateSegmentCommandData>();
			// Running counter: the first member gets 1, the next 2, and so on, unless ids are
			// taken from the model.
			int beamId = 1;

			// The same ordering flag is used again in AddResults, so both walk the members in the
			// same order.
			var orderedMembers = topo.GetOrderedMembers(sortMembersByIDs);

			// The first member flagged as bearing, if any; it only decides the fallback below.
			var bearingMember = orderedMembers.FirstOrDefault(c => c != null && (c.RelatedBeam as ConnectedDesignMember).IsBearingMember);

			foreach (var topoBeam in orderedMembers)
			{
				// With model ids, for example members 14 and 27 become beams 14 and 27 instead of
				// 1 and 2.
				if (sortMembersByIDs)
				{
					// Keep original member ids from structural model
					beamId = topoBeam.RelatedBeam.Id;
				}

				// Stored on the topology member so AddResults can use it as the force's BeamId.
				topoBeam.RelatedBeam.IdBeam = beamId;

				ConnectedDesignMember designMember = (ConnectedDesignMember)topoBeam.RelatedBeam;
				ICrossSection crossSection = designMember.GetMainConnectedElement().GetCrossSection();
				// Only the first component's material describes the member; other components are
				// not looked at here.
				IMaterial material = crossSection.Components.Items[0].Material;
				int id = -1;

				// A material not yet in the conversion table is created and added to the project,
				// and to the table, so later members skip this branch.
				if (!materials.TryGetModellerMaterialID(material, ref id))
				{
					CreateMaterial(serviceInputParam, project, materials, material);
				}

				// The cross-section cache is keyed by the model's cross-section id and shared
				// across connections, so each section is converted and stored once.
				if (!crossSections.TryGetValue(crossSection.Id, out var currentCrossSection))
				{
					// The library type for the section is chosen by its GUID; the model section is
					// then converted into that library's data.
					Guid typeId = crossSection.GetCssGUID();
					var css = CssItemFactory.Create(typeId);
					var define = css.Define();
					css.UpdateCrossSection(define.InitData, crossSection, material.Id, materials);
					var vr = css.Validate(define.InitData);
					// Only steel is checked; every other material is stored as concrete.
					var matType = (material is IMatSteel) ? MaterialType.MAT_STEEL : MaterialType.MAT_CONCRETE;
					var css_data = new CrossSectionData()
					{
						LibraryId = typeId,
						Name = crossSection.Name,
						Id = crossSection.Id,
						Data = DataSerializer<LibItemData>.WriteBIN(vr.ResData),
						CssType = matType,
					};

					// The model section goes into the cache and the converted data into the
					// project, both under the same id that CreateSegmentData references as "#id".
					crossSections.Add(crossSection.Id, crossSection);
					project.CrossSection.Add(crossSection.Id, css_data);
				}

				// A beam without a design member name is named from a resource abbreviation plus
				// the member id.
				var beamData = BeamData.Default;

				// Member1D
				beamData.Name = (string.IsNullOrEmpty(designMember.DesignMemberName)) ? SyneLin.BimToConnections.Service.Properties.Resources.DMAbbreviation + topoBeam.RelatedBeam.Id.ToString() : designMember.DesignMemberName;
				beamData.Id = beamId;

                // When no member is flagged as bearing, the beam with id 1 becomes bearing. With
                // model ids where none equals 1, no beam is marked.
                if (bearingMember == null && beamId == 1)
                {
                    beamData.IsBearing = true;
                }
                else
                {
                    beamData.IsBearing = designMember.IsBearingMember;
                }

                // Each beam is created by the segment command; its data below holds the command's
                // parameters.
                beamData.CommandId = ConnectionCmdTypes.CreateSegmentCommandGuid;

				var lib = new SegmentLibCmd(null);
				// Geometry, placement and eccentricities come from the topology member; the rigid
				// support flag is added next.
				var segData = CreateSegmentData(topoBeam);
				SetRigidSupportMember(topoBeam, segData);

				// The library's default data gets the beam id as extra data, then FromCM fills the
				// rest from the segment data.
				var data = ((ConModeler.ConnectionPlugIn.LibCommandItem<CreateSegmentCommandData>)lib).GetDefaultLibData();
				data.AddData = DataSerializer<IntParam>.WriteBIN(new IntParam { Value = beamId });
				((ConModeler.ConnectionPlugIn.LibCommandItem<CreateSegmentCommandData>)lib).FromCM(data, segData);
				beamData.Data = data;
				// Beams are keyed by beam id; the CSV export later looks up beam names by this
				// key.
				connectionData.Beams.Add(beamId, beamData);
				createdSegmentsData.Add(segData);
				// Advances the counter even when model ids are used; the next loop then overwrites
				// it.
				beamId++;
			}
		}

		/// <summary>
		/// Copies the rigid-support flag from the design member in the sub-structure container, if
		/// present; otherwise the segment keeps its default.
		/// </summary>
		private void SetRigidSupportMember(ITopologicalMember topoBeam, CreateSegmentCommandData segData)
		{
			if (serviceInputParam?.StructuralModel?.ContainerStorage != null)
			{
				if (serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IDesignMemberInSubStructure>(out var dmCont))
				{
					// The lookup uses the structural member id, not the beam id assigned above.
					if (dmCont.TryGetValue(topoBeam.RelatedBeam.Id, out var dm))
					{
						segData.IsRigidSupportMember = dm.IsRigidSupportMember;
					}
				}
			}
		}

		/// <summary>
		/// Converts a topology member into segment command data: cross-section reference, insert
		/// point on the reference line, orientation vectors, rotation about the member axis, a
		/// constant eccentricity and mirror flags. The length is 0.0.
		/// </summary>
		public static CreateSegmentCommandData CreateSegmentData(ITopologicalMember topoBeam)
		{
			ideaLogger.LogDebug($"CreateSegmentData : beamName : '{topoBeam.TopoMemberName}'");

			ConnectedDesignMember designMember = (ConnectedDesignMember)topoBeam.RelatedBeam;
			ConnectedElementDescriptor conElem = designMember.GetMainConnectedElement();
			IMember1D member1D = conElem.Member1D;
			ICrossSection crossSection = conElem.GetCrossSection();

			// The original model id falls back to the design member id when none is stored.
			var createSegmentCommandData = new CreateSegmentCommandData
            {
				CrossSectionType = "#" + crossSection.Id.ToString(),
                Length = 0.0,
				OriginalModelId = string.IsNullOrEmpty(designMember.OriginalModelId) ? designMember.Id.ToString() : designMember.OriginalModelId
            };
			// A continuous member is inserted at its middle (0.5); a reversed one at 1.0; any
			// other at 0.0.
			if (topoBeam.IsContinuous)
			{
				createSegmentCommandData.InsertPointOnRefLine = 0.5;
			}
			else if (topoBeam.RelatedBeam.IsReverseOrientation)
			{
				createSegmentCommandData.InsertPointOnRefLine = 1.0;
			}
			else
			{
				createSegmentCommandData.InsertPointOnRefLine = 0.0;
			}

			// A copy of the member LCS; it is rotated below in the LCS case and used to express
			// the connection eccentricity in local axes.
			var newLcs = new Matrix44(topoBeam.RelatedBeam.LCS);
			var elem1D = designMember.GetElement();
			createSegmentCommandData.PlacementDefinition = PlacementDefinitionType.OrientationLinePointZ;

			// Members defined by an LCS take their direction from its X axis; others use the
			// stored direction vector normalized to unit length.
			if (conElem.IsDefinedByLcs)
			{
				createSegmentCommandData.DirVectX = conElem.LCS.AxisX.DirectionX;
				createSegmentCommandData.DirVectY = conElem.LCS.AxisX.DirectionY;
				createSegmentCommandData.DirVectZ = conElem.LCS.AxisX.DirectionZ;
			}
			else
			{
                var directionVetor = conElem.DirVect;
                directionVetor.Normalize();

				createSegmentCommandData.DirVectX = directionVetor.X;
				createSegmentCommandData.DirVectY = directionVetor.Y;
				createSegmentCommandData.DirVectZ = directionVetor.Z;
			}

			// The Y and Z axes always come from the connected element's LCS, whichever branch set
			// the direction.
			createSegmentCommandData.LCSYVectX = conElem.LCS.AxisY.DirectionX;
			createSegmentCommandData.LCSYVectY = conElem.LCS.AxisY.DirectionY;
			createSegmentCommandData.LCSYVectZ = conElem.LCS.AxisY.DirectionZ;
			createSegmentCommandData.LCSZVectX = conElem.LCS.AxisZ.DirectionX;
			createSegmentCommandData.LCSZVectY = conElem.LCS.AxisZ.DirectionY;
			createSegmentCommandData.LCSZVectZ = conElem.LCS.AxisZ.DirectionZ;

			// With an LCS the rotation is taken as stored, and the working LCS is turned by it
			// about its own X axis so the eccentricity below uses the rotated axes.
			if (conElem.IsDefinedByLcs)
			{
				createSegmentCommandData.RotationRx = conElem.RotationRx;
				newLcs.Rotate(conElem.RotationRx, newLcs.AxisX);
			}
			else
			{
                // Without an LCS the rotation comes from the first 1D element of the member, or,
                // when there is none, is derived from the two angles.
                var member = conElem.Member1D;
				var memeber1D = member?.Elements1D?.First();

				if (memeber1D == null)
				{
					// The rotation about Y (beta) is applied before the rotation about Z (alpha);
					// angles within 1e-09 of zero are skipped.
					double beta = conElem.Beta;
					double alpha = conElem.Alpha;

					Matrix44 m = new Matrix44();
					m.SetToIdentity();

					if (!Extension.IsZero(beta, 1e-09))
					{
						m.Rotate(beta, new Vector3D(0.0, 1.0, 0.0));
					}

					if (!Extension.IsZero(alpha, 1e-09))
					{
						m.Rotate(alpha, new Vector3D(0.0, 0.0, 1.0));
					}

					// The rotation is the clockwise angle from the rotated frame's Y axis to the
					// member's Y axis, measured about the rotated X axis. With both angles zero
					// the frame stays identity.
					createSegmentCommandData.RotationRx = GeomOperation.GetClockwiseAngle(m.AxisY, newLcs.AxisY, m.AxisX);
				}
				else
				{
					createSegmentCommandData.RotationRx = memeber1D.RotationRx;
				}
			}

			// Eccentricities at both element ends, interpolated at the member's position on the
			// reference line.
			Vector3D eccOffsetBegin = new Vector3D(elem1D.EccentricityBeginX, elem1D.EccentricityBeginY, elem1D.EccentricityBeginZ);
			Vector3D eccOffsetEnd = new Vector3D(elem1D.EccentricityEndX, elem1D.EccentricityEndY, elem1D.EccentricityEndZ);
			Vector3D eccOffset;

			// The begin and end values swap places for a reversed member, so the position is
			// counted from the other end.
			if (topoBeam.RelatedBeam.IsReverseOrientation)
			{
				eccOffset = GeomOperation.Interpolate(eccOffsetBegin, eccOffsetEnd, topoBeam.RelatedBeam.PositionOnRefLine);
			}
			else
			{
				eccOffset = GeomOperation.Interpolate(eccOffsetEnd, eccOffsetBegin, topoBeam.RelatedBeam.PositionOnRefLine);
			}

			createSegmentCommandData.EccentricityBeginX = eccOffset.DirectionX;
			createSegmentCommandData.EccentricityBeginY = eccOffset.DirectionY;
			createSegmentCommandData.EccentricityBeginZ = eccOffset.DirectionZ;

			// The connection's own eccentricity is added only when longer than 0.0005, after being
			// transformed into the working LCS.
			var eccentricity = conElem.Eccentricity;
			if (!Extension.IsZero(eccentricity.Length, 0.0005))
			{
				var v8 = newLcs.TransformToLCS(eccentricity);
				createSegmentCommandData.EccentricityBeginX += v8.X;
				createSegmentCommandData.EccentricityBeginY += v8.Y;
				createSegmentCommandData.EccentricityBeginZ += v8.Z;
			}

			// The end eccentricity is copied from the begin, so the segment has one constant
			// offset.
			createSegmentCommandData.EccentricityEndX = createSegmentCommandData.EccentricityBeginX;
			createSegmentCommandData.EccentricityEndY = createSegmentCommandData.EccentricityBeginY;
			createSegmentCommandData.EccentricityEndZ = createSegmentCommandData.EccentricityBeginZ;

			// Mirror flags stay at their defaults when the connected element has no 1D member.
			if (member1D != null)
			{
				createSegmentCommandData.MirrorY = member1D.MirrorY;
				createSegmentCommandData.MirrorZ = member1D.MirrorZ;
			}

			return createSegmentCommandData;
		}

        /// <summary>
        /// Creates a project material from a model material and records the pair in the conversion
        /// table, so AddBeamsToConnection does not create it again.
        /// </summary>
        private static void CreateMaterial(IServiceInputParam serviceInputParam, ConDataContract project, IMaterialContainerConversionTable materials, IMaterial currentMat)
        {
            ideaLogger.LogDebug($"CreateMaterial : matId = {currentMat?.Id}, matName = '{currentMat?.Name}'");
            // Only steel is checked; everything else becomes a concrete default for the model's
            // design code.
            MaterialType matType = (currentMat is IMatSteel) ? MaterialType.MAT_STEEL : MaterialType.MAT_CONCRETE;
            MaterialMprlData mprl = MaterialMprlData.DefaultMaterial(serviceInputParam.StructuralModel.DesignCode.GetCodeType(), matType);
            mprl.Name = currentMat.Name;
            // An empty table id with user edit set marks the data as user-defined; the name comes
            // from the model.
            mprl.TableId = Guid.Empty;
            mprl.UserEdit = true;

            MaterialData mat = new MaterialData
            {
                IdMprl = mprl
            };

            // The library item's initial data is filled from the model material and written into
            // the project material.
            var item = MaterialItemFactory.Create(mprl, Guid.Empty);
            var defineModeller = item.Define();
            LibItemData data = defineModeller.InitData;
            item.UpdateFromSM(data, currentMat);
            mat.WriteData(data);

            // Both the project material and its library record take the model material id, so
            // "#id" references and the conversion table agree.
            mat.Id = currentMat.Id;
            mat.IdMprl.Id = currentMat.Id;

            materials.AddMaterialPair(currentMat, currentMat.Id);
            project.Material.Add(currentMat.Id, mat);
        }

		/// <summary>
		/// Builds beams and results for the given nodes in a throwaway contract and writes every
		/// internal force as a semicolon-separated row, returned as UTF-8 bytes.
		/// </summary>
		public byte[] GetResultsTo_csv(List<int> selectedNodes)
		{
			// The contract only hosts the materials and cross sections the beam step needs; it is
			// never returned.
			var project = ConDataContract.CreateDefault(SyneLin.WsLibCssService.CodeType.SteelDesign);

			var materials = new MaterialContainerConversionTable();
			var crossSections = new Dictionary<int, ICrossSection>();

			IList<ConnData> connectionsData = new List<ConnData>();

			for (int i = 0; i < selectedNodes.Count; i++)
			{
				var nodeId = selectedNodes[i];
				ConnectionDescriptor conDescriptor = null;
				string nodeName = null;

				conDescriptorProvider.GetConnectionDescriptor(nodeId, out conDescriptor, out nodeName);
	
				// Nodes without design members are left out of the export entirely.
				if (conDescriptor.DesignMembers.Any())
				{
					var topo = conDescriptor.GetTopology();
					var connectionData = ConnData.Default;
					connectionData.Id = nodeId;
					connectionData.Header.Name = nodeName;
					connectionData.Header.CheckEquilibrium = true;

					// Ids follow the running counter, and AddResults gets no import settings, so
					// the member order is the same in both.
					AddBeamsToConnection(project, materials, crossSections, topo, connectionData, out var topoBeams, false);
					AddResults(connectionData, topo, topoBeams, null);
					
					connectionsData.Add(connectionData);
				}
			}

			// The header gives ten columns: node, combination, description, beam and the six force
			// components.
			var csvLines = new List<string>();
			string csvLine = string.Empty;
			csvLine = string.Format(
				"{0};{1};{2};{3};{4};{5};{6};{7};{8};{9}",
				"Node",
				"Combi",
				"Description",
				"Beam",
				"N",
				"Vy",
				"Vz",
				"Mx",
				"My",
				"Mz"
				);
			csvLines.Add(csvLine);
			// Now write all the results
			foreach (var conData in connectionsData)
			{
				// One row per internal force of each load effect, in the order the forces were
				// added.
				foreach (var combi in conData.Loads)
				{
					foreach(var forceId in combi.Value.InternalForces)
					{
						// The beam name is found through the force's BeamId, which matches the
						// beam keys because no id map is passed.
						csvLine = string.Format(
							"{0};{1};{2};{3};{4};{5};{6};{7};{8};{9}",
							conData.Header.Name,
							combi.Value.Name,
							combi.Value.Description,
							conData.Beams[conData.Forces[forceId].BeamId].Name,
							conData.Forces[forceId].N,
							conData.Forces[forceId].Vy,
							conData.Forces[forceId].Vz,
							conData.Forces[forceId].Mx,
							conData.Forces[forceId].My,
							conData.Forces[forceId].Mz
							);
						csvLines.Add(csvLine);
					}
					
				}		
			}

			// The CSV is written to a GUID-named file in the same SYNELIN folder used for
			// archives.
			string projTempDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN");
			Directory.CreateDirectory(projTempDir);
			string tempFileName = Path.Combine(projTempDir, Guid.NewGuid().ToString() + ".csv");
			// UTF-8 is used for writing, and the file is then read back whole as bytes.
			File.WriteAllLines(tempFileName, csvLines, Encoding.UTF8);

			byte[] data = null;
			{
				using (var fs = new FileStream(tempFileName, FileMode.Open, FileAccess.Read))
				{
					using (var ms = new MemoryStream())
					{
						fs.CopyTo(ms);
						data = ms.ToArray();
					}
					fs.Close();
				}
			}
			// Holds the bytes of the written file.
			return data;
		}

        /// <summary>
        /// Chooses the result class for the connection and hands over to the full overload. It
        /// prefers the connection point's first class, then the first class in the model, then the
        /// ULS class from the provider. Without a connection-point container nothing is added.
        /// </summary>
        public void AddResults(ConnData connectionData, IConnectionTopology topo, List<CreateSegmentCommandData> createdSegmentsData, IdeaConImportSettings importSettings, Dictionary<string, int> BeamIdMap = null)
        {
            if(serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out var ctrConnection))
			{
                var resultClassProviderdata = new ResultClassProviderData(serviceInputParam.StructuralModel);

                IResultClass resultClass;
                // The connection is found by its id, which equals the node id set in
                // CreateConDataContract.
                ctrConnection.TryGetValue(connectionData.Id, out var conPoint);
                if (conPoint?.ResultClasses != null && conPoint.ResultClasses.Any())
                {
                    resultClass = conPoint.ResultClasses.FirstOrDefault();
                }
                else if (serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IResultClass>(out var resultClasses) && resultClasses.Count > 0)
                {
                    resultClass = resultClasses.First();
                }
                else
                {
                    resultClass = resultClassProviderdata.GetResultsClass(TypeResultsClass.ULS);
                }

                // The connection point found here, possibly null, is passed on together with the
                // optional beam id map.
                AddResults(connectionData, topo, resultClassProviderdata, resultClass, createdSegmentsData, importSettings, conPoint, BeamIdMap);
            }             
        }

		/// <summary>
		/// Reads nodal internal forces for every member at the connection, selects the dangerous
		/// combinations of the result class and adds one load effect per combination with at least
		/// one nonzero force. Forces are turned into the connection sign convention and rounded to
		/// three decimals.
		/// </summary>
		public void AddResults(ConnData connectionData, IConnectionTopology topo, 
            ResultClassProviderData resultClassProviderdata, IResultClass resultClass, List<CreateSegmentCommandData> createdSegmentsData, 
            IdeaConImportSettings importSettings, IConnectionPoint connectionPoint, Dictionary<string, int> BeamIdMap = null)
		{
			ideaLogger.LogDebug($"AddResults : starting connection '{connectionData?.Header?.Name}'");

			// Without an analysis model or result manager there is nothing to read, and the
			// connection keeps no loads.
			IAnalysisModel analyticalModel = serviceInputParam?.AnalysisModel;

			if (analyticalModel == null || serviceInputParam?.ProjectResultManager == null)
			{
				ideaLogger.LogDebug("AddResults : FEA results don't exist.");
				return;
			}

			// Only the first solver's results are used.
			ISolverResultManager solver = serviceInputParam.ProjectResultManager.GetFirstSolverResultManager();

			if (solver == null)
			{
				ideaLogger.LogDebug("AddResults : FEA results don't exist.");
				return;
			}

			var resultsProvider = solver.GetResultProviderNew(serviceInputParam);
			var dictStorages = solver.GetResultsStoragesDict();
			var storageAtColNode = dictStorages.GetResultsStorage(TypeResults.AtColNodes);
			// The storage is emptied before reading, so results from an earlier connection do not
			// stay in it.
			storageAtColNode.Clear();

			ResultsSettings resultsSettings = new ResultsSettings();
			resultsSettings.ResultsSettingsGlobal = new ResultsSettingsGlobal();
			// Forces and deformations are requested in member local axes, which the sign vectors
			// below expect.
			resultsSettings.ResultsSettingsGlobal.InternalForcesSettings.InternalForceDirection = InternalForceDirection.LCS;
			resultsSettings.ResultsSettingsGlobal.DeformationDirection = DeformationDirection.LCS;

            // idLoad numbers the kept load effects. idValues and idValuePct number the force
            // records and always move together, so a force's Id equals its dictionary key.
            int idLoad = 1;
            int idValues = 1;
            int idValuePct = 1;

			bool sortMembersById = importSettings != null ? importSettings.OrderMembersById : false;
			var orderedMembers = topo.GetOrderedMembers(sortMembersById);

			foreach (var topoBeam in orderedMembers)
            {
                var designMember = (ConnectedDesignMember)topoBeam.RelatedBeam;                
				// Every member of the connection is selected, so one read covers all of them.
				resultsSettings.SelectionItemList.AddItemToSelectionUI(designMember.GetMember().Member1D);
			}

			resultsProvider.ReadResults(dictStorages, resultsSettings, TypeResults.AtColNodes);

            // dangerous combination
            var dangerCombiSetup = serviceInputParam.StructuralModel.GetDangerousCombiProvider().CreateDangerousCombiSetup();
			// The six effects whose extreme values pick the dangerous combinations: tension,
			// compression, both shears, torsion and bending about Y.
			dangerCombiSetup.Add(DangerousItem.TENSION);
			dangerCombiSetup.Add(DangerousItem.COMPRESSION);
			dangerCombiSetup.Add(DangerousItem.SHEAR_Y);
			dangerCombiSetup.Add(DangerousItem.SHEAR_Z);
			dangerCombiSetup.Add(DangerousItem.BENDING_T);
			dangerCombiSetup.Add(DangerousItem.BENDING_Y);
			dangerCombiSetup.CanChangeZeroMinMax = false;

			// The model's result classes are prepared and ULS is tried; when that also gives
			// nothing, the first class in the model is used.
			if (resultClass == null)
			{
				// AD HOC fix: BIMtoConGroupService sometime does not generate result class
				ResultClassCreator.PrepareCheckResultClasses(serviceInputParam, true, "WS_Wizard");
				resultClass = resultClassProviderdata.GetResultsClass(TypeResultsClass.ULS);

				if (resultClass == null)
				{
					resultClass = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IResultClass>().FirstOrDefault();
				}
			}

            // True when the class holds at least one combination that is not linear or that refers
            // to another combination.
            bool onlyLinearCombiOrLoadCase = OnlyLinearCombiOrLoadCase(resultClass);

            IList<CombiDescription> DangerCombiList = null;
			// The provider is shared model state; it is cleared so an earlier connection's
			// combinations do not carry over.
			serviceInputParam.StructuralModel.GetDangerousCombiProvider().Clear();
			// When false, load effect names are not given the "(id)" suffix.
			bool combFound = true;
            // Three cases: searched combinations plus the remaining linear ones and load cases
            // when critical effects are off; only those when the class has none of the above and
            // critical effects are off; otherwise only the searched combinations.
            if (onlyLinearCombiOrLoadCase)
			{
				DangerCombiList = serviceInputParam.StructuralModel.GetDangerousCombiProvider().GetDangerousCombinations(
				serviceInputParam.StructuralModel,
				resultsProvider.GetResultsStorage(dictStorages, resultsSettings.TypeResults),
				resultsSettings,
				resultsSettings.SelectionItemList.List,
				resultClass,
				dangerCombiSetup);

				if (!resultClass.EvaluateCriticalEffects)
				{
					ExtendDangerCombiList(resultClass, DangerCombiList);
				}
			}
			else if (!resultClass.EvaluateCriticalEffects)
			{
				DangerCombiList = new List<CombiDescription>();
				ExtendDangerCombiList(resultClass, DangerCombiList);
				combFound = false;
			}
			else
			{
				DangerCombiList = serviceInputParam.StructuralModel.GetDangerousCombiProvider().GetDangerousCombinations(
				serviceInputParam.StructuralModel,
				resultsProvider.GetResultsStorage(dictStorages, resultsSettings.TypeResults),
				resultsSettings,
				resultsSettings.SelectionItemList.List,
				resultClass,
				dangerCombiSetup);
			}

            // Gives every member one or more identifications with positions on the member; each
            // becomes one force record for each combination.
            var resultsPositionCalculator = new LoadEffectPositions(orderedMembers);
			var memberIdents = orderedMembers.SelectMany(x => resultsPositionCalculator.GetMemberIdents(x)).ToList();

			ideaLogger.LogDebug($"AddResults : Connection '{connectionData.Header.Name}' Number of combinations : {DangerCombiList?.Count} ");
			// Filled by each results call and reused for the next member.
			float[] fAtColNode = null;
			for (int i = 0; i < DangerCombiList?.Count; i++)
            {
				// Add load effect
                LoadEffectData loadEffect = new LoadEffectData
				{
                	Id = (idLoad),
                	Name = "LE" + idLoad.ToString(),
					InternalForces = new List<int>(),
				};
				// The name is "LE" plus the id at first, then replaced below by the combination's
				// own name.
				ideaLogger.LogTrace($"AddResults : LE : {loadEffect.Name}, id = {loadEffect.Id}");
                CombiDescription comb = DangerCombiList[i];
				loadEffect.Name = comb.CombinationInput.Name;
                if(combFound)
                {
                    // For example combination "CO1" with id 7 becomes "CO1(7)".
                    loadEffect.Name += $"({comb.Id.ToString()})";
                }

                // A description is kept only when it differs from the name; for load cases the
                // load case's own description replaces it.
                if (comb.CombinationInput.Name != comb.Description)
				{
                    loadEffect.Description = comb.Description;
				}

                if (comb.CombinationInput is ILoadCase)
                {
                    loadEffect.Description = (comb.CombinationInput as ILoadCase).Description;
                }

                var loadEffData = new Dictionary<int, InternalForcesData>();

				foreach (var memId in memberIdents)
                {
					var designMember = memId.ConnectedDesignMember;
					// The number of sections the results provider has for the member.
					int numSection = resultsProvider.GetNumSection(dictStorages, resultsSettings, TypeResults.AtColNodes, memId.Member);
					double sectionPositionOnMember = 0.0;
					FEMIdent fEMIdent;
					// With several sections the nearest stored section within tolerance is used;
					// otherwise results are asked at the member position with no section index.
					if (numSection == 1)
					{
						// If there is only one section, do not use the position index in results request
						fEMIdent = new FEMIdent(true, 0);
					}
					else
                    {
						// Find for FEMIdent in the results storage
                        var resFemIdent = GetFEMIdent(storageAtColNode, memId);    
						if (resFemIdent != null)
                        {
							fEMIdent = (FEMIdent)resFemIdent;
                        }
                        else
                        {
							// If result FEM id for given x-position was not found, use x-position
							fEMIdent = new FEMIdent(false, -1);
							sectionPositionOnMember = memId.PositionOnMember;
                        }
					}



					resultsProvider.GetResultsVal(dictStorages, resultsSettings, resultsSettings.TypeResults, memId.Member, fEMIdent, sectionPositionOnMember, ref comb, ref fAtColNode);

					// A member with no results is skipped, and no force record or id is used for
					// it.
					if (fAtColNode == null)
                    {
						ideaLogger.LogDebug($"AddResults : Invalid member member1D id = {memId?.Member?.Id} member1D id = {memId?.Element?.Id})");
						continue;
					}

					// The LCS at the result position is only used in the trace log; its origin is
					// moved to zero first.
					var rotation = memId.Element.GetLcsOnPosition(memId.RelativePositionOnElement);
					rotation.Origin = new Point3D(0, 0, 0);
					ideaLogger.LogTrace($"{memId.Member.Name} - strm end-{memId.IsEnd}");

					// Log of the beam x direction
					ideaLogger.LogTrace($"beam x- [{rotation.AxisX.DirectionX,8:0.000},{rotation.AxisX.DirectionY,8:0.000},{rotation.AxisX.DirectionZ,8:0.000}]");


					// The internal forces defined in beam axes, need to be oriented into the connection defined by x-axes into the column/beam.
					// Therefore if the beam is pointed into the connection, we need to flip sign of the internal forces.
					float[] connVector = new float[]  {1, -1, -1, 1, -1, 1};
					// The end vector is the negated begin vector. For example N = 10 and Vy = 5
					// give N = 10, Vy = -5 at the member begin, and N = -10, Vy = 5 at the member
					// end.
					float[] connVectorEnd = new float[] { -1, 1, 1, -1, 1, -1 };	// Flip connection vector if connection is at member end
					float[] connVectorSel = connVector;
					if (memId.IsEnd)
					{
						connVectorSel = connVectorEnd;
					}

					// Add nodal results
					InternalForcesData data = new InternalForcesData	{
						Id = idValues,
						N = RoundValue(fAtColNode[0] * connVectorSel[0]),
						Vy = RoundValue(fAtColNode[1] * connVectorSel[1]),
						Vz = RoundValue(fAtColNode[2] * connVectorSel[2]),
						Mx = RoundValue(fAtColNode[3] * connVectorSel[3]),
						My = RoundValue(fAtColNode[4] * connVectorSel[4]),
						Mz = RoundValue(fAtColNode[5] * connVectorSel[5]),
						BeamId = designMember.IdBeam,
						LoadId = idLoad,
						IsBegin = memId.IsEnd // Yes, isBegin in results is for the member end
					};

					// With a map, a member whose id is present gets the mapped beam id; any other
					// gets its plain member id instead of the beam id set by AddBeamsToConnection.
					if (BeamIdMap != null)
					{
						// ID to GUID conversion
						if(BeamIdMap.ContainsKey(Convert.ToString(memId.Member.Id)))
						{
							data.BeamId = BeamIdMap[Convert.ToString(memId.Member.Id)];
						}
						else
						{
							data.BeamId = memId.Member.Id;
						}
					}
					

					ideaLogger.LogTrace($"connVector,        {connVectorSel[0],10:0.0}, {connVectorSel[1],10:0.0}, {connVectorSel[2],10:0.0}, {connVectorSel[3],10:0.0}, {connVectorSel[4],10:0.0}, {connVectorSel[5],10:0.0} ");
					ideaLogger.LogTrace($"BeamId{memId.Member.Id}, LoadId{data.LoadId}, IsBegin:{data.IsBegin}, n.Id{data.Id}, {data.N,10:0.0}, {data.Vy,10:0.0}, {data.Vz,10:0.0}, {data.Mx,10:0.0}, {data.My,10:0.0}, {data.Mz,10:0.0} ");
					
                    // The load effect lists force ids, which here equal their keys in the
                    // connection's force dictionaries.
                    loadEffect.InternalForces.Add(data.Id);
					loadEffData.Add(idValuePct, data);
					idValues++;
					idValuePct++;
				}
                // empty internal forces (all internal forces equal to 0) causes problem in connection modeller => so they are not added into the connection
                bool isZero = true;
                // A load effect is kept when any one of its records has a nonzero component.
                foreach (var data in loadEffData)
                {
                    if (!IsZero(data.Value))
                    {
                        isZero = false;
                    }
                }

                if (!isZero)
                {
					//  internal forces
					foreach (var data in loadEffData)
					{
						// Keys come from idValuePct, which keeps growing across dropped load
						// effects. For example, if the first combination's three records are all
						// zero, the next kept one uses keys 4 to 6 while its load id is still 1.
						connectionData.Forces.Add(data.Key, data.Value);

	                    // The percentage record carries ids and position only; its force values
	                    // keep their defaults.
	                    InternalForcesData dataPct = new InternalForcesData
                        {
                            Id = data.Value.Id,
                            BeamId = data.Value.BeamId,
                            IsBegin = data.Value.IsBegin,
                            LoadId = data.Value.LoadId
	                    };
	                    connectionData.ForcesPercentage.Add(data.Key, dataPct);
					}

                    // load effect
                    connectionData.Loads.Add(loadEffect.Id, loadEffect);
                    // Only kept load effects advance the id, so load ids stay without gaps.
                    idLoad++;
                }
            }

			ideaLogger.LogDebug($"AddResults : finishing connection '{connectionData?.Header?.Name}'");
		}

		/// <summary>
		/// Finds the section of the member that lies on the same element as the identification and
		/// is closest to its position. Returns null when none is on that element or the closest is
		/// more than 0.0001 away.
		/// </summary>
		private FEMIdent? GetFEMIdent(IResultsStorage resultsStorage, MemberIdent memberIdent)
		{
			int numSection = resultsStorage.GetNumSection(memberIdent.Member);
			IIdentSection identSection = null;

			FEMIdent? closestFemIdent = null;
			double minDistance = double.PositiveInfinity;
            for (int i = 0; i < numSection; i++)
            {
				FEMIdent fEMIdent = new FEMIdent(true, i);
				resultsStorage.GetDx(memberIdent.Member, fEMIdent, ref identSection);
				// Sections on other elements are ignored even when their position is closer.
				if (identSection.ElemId == memberIdent.Element.Id)
				{
					double distance = Math.Abs(identSection.GetDx() - memberIdent.PositionOnMember);
					if (distance < minDistance)
					{
						closestFemIdent = fEMIdent;
						minDistance = distance;
					}
				}
            }

			// If not found
			if (!closestFemIdent.HasValue)
            {
				return null;
            }

			// The point might off small tolerance.
			if (minDistance > 0.0001)
            {
				return null;
            }

			// For example with sections at 0, 2.5 and 5 and a position of 2.50005, index 1 is
			// returned; at 2.6 the distance of 0.1 gives null.
			return closestFemIdent;
		}

        /// <summary>
        /// True only when all six components are zero within the default tolerance of
        /// Extension.IsZero.
        /// </summary>
        private bool IsZero(InternalForcesData value)
        {
			if (!Extension.IsZero(value.N))
            {
				return false;
            }

			if (!Extension.IsZero(value.Vy))
			{
				return false;
			}

			if (!Extension.IsZero(value.Vz))
			{
				return false;
			}

			if (!Extension.IsZero(value.Mx))
			{
				return false;
			}

			if (!Extension.IsZero(value.My))
			{
				return false;
			}

			if (!Extension.IsZero(value.Mz))
			{
				return false;
			}

            return true;
        }

        /// <summary>
        /// Returns false for a null class. Otherwise true as soon as one combination in the class
        /// is not linear or has an item that is itself a combination; load cases alone give false.
        /// </summary>
        private bool OnlyLinearCombiOrLoadCase(IResultClass resultClass)
        {
            if (resultClass == null)
            {
                return false;
            }

            bool combFound = false;
            foreach (ISelectionItemForResults item in resultClass.Items)
            {
                if (item.LoadItem is ICombiInput)
                {
                    // A combination that contains another combination counts even when it is
                    // linear.
                    bool pureLoadFound = (item.LoadItem as ICombiInput).Items.Any(c => c.Combination != null);
                    if (((item.LoadItem as ICombiInput).TypeLinear_Envelope != TypeLinEnv.Linear || pureLoadFound))
                    {
                        combFound = true;
                    }             
                }
            }

            return combFound;
        }

        //HACK: This is needed by BrownFieldSolution in BimToCon
        //BrowseField rules - Combination class contains mixed combi and loadcases
        private void ExtendDangerCombiList(IResultClass resultClass, IList<CombiDescription> dangerCombiList)
        {
            // Adds to the dangerous list every linear combination and every load case of the
            // result class that is not already in it, and gives each new entry an id above the
            // current maximum.
            IContainer<ILoadCase> loadCases = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<ILoadCase>();

			// Id vs Tuple of index and item in container
			int index = 0;
            // Maps each load case id to its position in the container and the load case; the
            // position is the index the combination coefficients refer to.
            IDictionary<int, Tuple<int, ILoadCase>> loadCaseMap = new Dictionary<int, Tuple<int, ILoadCase>>();
			foreach( ILoadCase lc in loadCases)
			{
				loadCaseMap.Add(lc.Id, new Tuple<int, ILoadCase>(index++, lc));
			}

			// New ids start above the largest id in the list, for example 3 and 7 give 8 for the
			// first added entry and 9 for the next.
			int maxId = 0;
            if (dangerCombiList.Any())
            {
                maxId = dangerCombiList.Max(c => c.Id);
            }

            if (resultClass != null)
            {
                foreach (ISelectionItemForResults item in resultClass.Items)
                {                    
                    // A linear combination is added only once; its id is compared with the ids of
                    // the entries already present.
                    if (item.LoadItem is ICombiInput && (item.LoadItem as ICombiInput).TypeLinear_Envelope == TypeLinEnv.Linear)
                    {
						// New combi is found and it is added to dangerCombiList
                        if (dangerCombiList.FirstOrDefault(c => c.CombinationInput.Id == (item.LoadItem as IModelItem).Id) == null)
                        {
                            CombiDescription comb = new CombiDescription
                            {
                                CombinationInput = item.LoadItem as GALVENO.DataModel.IModelItem,
                                Description = (item.LoadItem as GALVENO.StructModel.Loading.ICombiInput).Description
                            };
                            maxId++;
                            comb.Id = maxId;

                            // Fills the coefficients from the combination's load cases, including
                            // those of nested combinations.
                            AddCombiInputToDangerCombiList(ref comb, loadCaseMap, ref maxId, item.LoadItem as ICombiInput);

                            dangerCombiList.Add(comb);
                        }
                    }

					// New load case is found and it is added to dangerCombiList
					if (item.LoadItem is ILoadCase && dangerCombiList.FirstOrDefault(c => c.CombinationInput.Id == (item.LoadItem as IModelItem).Id) == null)
					{
						CombiDescription comb = new CombiDescription
						{
							CombinationInput = item.LoadItem as GALVENO.DataModel.IModelItem,
							Description = (item.LoadItem as GALVENO.StructModel.Loading.ILoadCase).Description
						};
						maxId++;
						comb.Id = maxId;

                        // A load case enters with coefficient 1.0 when it is found in the map;
                        // otherwise it is added with no coefficient.
                        if (loadCaseMap.TryGetValue((item.LoadItem as ILoadCase).Id, out var loadCase))
                        {
                            comb.CombiRule.Add(new CombiCoefficient(1.0f, loadCase.Item1, loadCase.Item2));
                        }

						dangerCombiList.Add(comb);
					}
				}
            }
        }

        /// <summary>
        /// Adds one coefficient per load case item of the combination and walks into nested
        /// combinations the same way. A load case reached twice gets two entries; nested items keep
        /// their own coefficients.
        /// </summary>
        private static void AddCombiInputToDangerCombiList(ref CombiDescription cd, IDictionary<int, Tuple<int, ILoadCase>> loadCaseMap, ref int maxId, ICombiInput si)
        {
            for (int i = 0; i < si.Items.Count; i++)
            {
                // Items whose load case is missing from the map are skipped.
                if (si.Items[i].CombiItemTypeData == CombiItemType.LOAD_CASE && si.Items[i].LoadCase != null && loadCaseMap.TryGetValue(si.Items[i].LoadCase.Id, out var loadCase))
                {
                    cd.CombiRule.Add(new CombiCoefficient(System.Convert.ToSingle(si.Items[i].Coeff), loadCase.Item1, loadCase.Item2));
                }

                if (si.Items[i].CombiItemTypeData == CombiItemType.COMBI && si.Items[i].Combination != null)
                {
                    AddCombiInputToDangerCombiList(ref cd, loadCaseMap, ref maxId, si.Items[i].Combination);
                }
            }
        }

        private static double RoundValue(double val)
        {
            // For example 1.23456 becomes 1234.56, is rounded to 1235 and divided back to 1.235.
            return Math.Round(val * CC) / CC;
        }
		internal static ConDataContract ApplyTemplate(List<int> selectedNodes, TemplateSetting templateSettings, byte[] connectionTemplate, ConDataContract conProjectData)
		{
			int connectionsCount = conProjectData.Connections.Count;

			return conProjectData;
		}
	}
}
