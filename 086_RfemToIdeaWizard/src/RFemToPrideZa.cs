/*
 * Converts a structural model, or a chosen part of it, from a linked analysis application into a
 * new structural-model database with connection points for design. Both import entry points build
 * a pair of node and member selections and pass them through GetModelFEAForSelection into
 * GetServiceInputParam. That method creates the databases, runs the conversion, adds connection
 * points for the chosen nodes and records the imported IDs on the returned model. GetRfem5Link
 * creates the application link from the project name on first use, and every later call shares it
 * until Destroy releases it. A conversion table is read from the working directory before
 * conversion and written back after a successful one.
 */
using AnalysisModel;
using GALVENO.Common;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Results;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Structure.SteelStructure;
using SyneLin.ConnectionHelper;
using SyneLin.Controls;
using SyneLin.MPRL;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using SyneLin.Wizard;
using SyneLin.WsLibCssService.LibraryEntities;
using SyneLin.IdeaProject;
using PrideZa;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using Microsoft.Win32;
using RfemToIdeaWizard;
using RFEM5Support;
using StructuralModelTools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace RfemToIdeaWizard
{
    public class RFemToPrideZa : ApplicationBIM
    {
		/// <summary>
		/// Shared by every instance; the plugin logger below wraps it and is handed to the base
		/// class, so base and derived messages go to the same log.
		/// </summary>
		static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("rfemtoidea.wizard.prideza");
		static readonly IPluginLogger pluginLogger = new PrideZa.Diagnostics.PluginAdapter.PluginLogger(ideaLogger);

		private SyneLin.OpenModel.Message.IDEAProgress iDEAProgress;

        /// <summary>
        /// Null until the first GetRfem5Link call, and null again after Destroy; code reaches the
        /// link through GetRfem5Link rather than this field so that it always exists.
        /// </summary>
        RFEM5Support.Rfem5Link myRfem5Link;
 
        readonly string projectNameInp;
        readonly string workingDirectory;

        /// <summary>
        /// Returns the cached link, or builds it from projectNameInp through Initialize when it is
        /// missing, so the first caller pays the connection cost and later callers reuse it.
        /// </summary>
        RFEM5Support.Rfem5Link GetRfem5Link()
        {
			ideaLogger.LogDebug("GetRfem5Link start.");

			if (myRfem5Link != null)
                return myRfem5Link;

            Initialize(projectNameInp);

            return myRfem5Link;
        }

        private void Initialize(string projectNameInp)
        {
			ideaLogger.LogDebug($"{nameof(Initialize)} start, {nameof(projectNameInp)} = \"{projectNameInp}\".");

			// Trailing commas, dots and spaces are stripped from the extension-less name, e.g.
			// "Frame 1. .rf5" gives "Frame 1. " and then "Frame 1".
			char[] CharsToTrim = { ',', '.', ' ' };
            string projectName = Path.GetFileNameWithoutExtension(projectNameInp).TrimEnd(CharsToTrim);
            IList<string> wantedProject = new List<string> { projectName };

            myRfem5Link = new Rfem5Link();
            // The link is asked for exactly one project, the one named by the trimmed file name.
            myRfem5Link.Initialize(wantedProject);
        }

        internal void Destroy()
        {
            if (myRfem5Link != null)
            {
                myRfem5Link.DestroyObject();
                // Clearing the field makes the next GetRfem5Link call build a fresh link instead
                // of reusing the destroyed one.
                myRfem5Link = null;
            }

			ideaLogger.LogDebug("Destroyed.");
		}

        public RFemToPrideZa(string projectNameInp, string workingDirectory)
            : base(pluginLogger)
        {
			ideaLogger.LogDebug("Constructor.");
            this.projectNameInp = projectNameInp;
            this.workingDirectory = workingDirectory;
        }

        #region implementation of intergation interface
        public string ExportItemStratery { get; set; }
        protected override string ApplicationName => "RFEM";

        /// <summary>
        /// Imports whatever is currently selected in the source application, widened or not
        /// according to requestedType, as one model.
        /// </summary>
        protected override ModelBIM ImportActive(CountryCode countryCode, RequestedItemsType requestedType)
        {
			ideaLogger.LogDebug("Import active start.");

			SelectionRFEM selection = new SelectionRFEM();
                SelectionRFEM selection_import = new SelectionRFEM();
                // Fills both selections from the application's current selection; the first drives
                // conversion, the second supplies the nodes that get connection points.
                UpdateSelectionByType(ref selection, ref selection_import, requestedType);

                //model with informations about blocks
                ModelBIM res = new ModelBIM()
                {
                    Model = new OpenModel(),
                    Results = new OpenModelResult(),
                    Messages = new OpenMessages(),
                    Items = new List<BIMItemId>()
                };

                // Items is null here, so GetServiceInputParam creates connection points for the
                // import selection's nodes.
                GetModelFEAForSelection(ref res, null, requestedType, selection, selection_import, iDEAProgress);

                // Set after conversion so the result carries the request type it was built for.
                res.RequestedItems = requestedType;

                return res;
        }

        /// <summary>
        /// Merges the IDs of all groups into one selection and converts them together, so the
        /// returned list always holds a single model, whatever the number of groups.
        /// </summary>
        protected override List<ModelBIM> ImportSelection(CountryCode countryCode, List<BIMItemsGroup> items)
        {
			ideaLogger.LogDebug("Import selection start.");

			//model with informations about blocks
			ModelBIM res = new ModelBIM
            {
                Model = new OpenModel(),
                Results = new OpenModelResult(),
                Messages = new OpenMessages(),
                Items = new List<BIMItemId>()
            };

            IList<int> selectedMb = new List<int>();
            IList<int> selectedNd = new List<int>();

            SelectionRFEM selection = new SelectionRFEM();
            SelectionRFEM selection_import = new SelectionRFEM();

            // Clearing first keeps an earlier selection in the application from adding members or
            // nodes to this import.
            GetRfem5Link().ClearSelection();
            foreach (var item in items)
            {
                AddToSelction(item.Items, selectedMb, selectedNd);
            }

            GetRfem5Link().SetSelectData(selectedMb, selectedNd);
            // The same merged lists are written as the application selection and as the
            // synchronization selection, so both describe the requested items.
            GetRfem5Link().FillSelectionForSynchronize(selectedMb, selectedNd);

            // The collected members and nodes are passed as the selection, so the conversion and
            // the connection points use exactly the requested items.
            foreach (var id in selectedNd)
            {
                selection.SelNodes.Add(id);
                selection_import.SelNodes.Add(id);
            }
            foreach (var id in selectedMb)
            {
                selection.SelBeams.Add(id);
                selection_import.SelBeams.Add(id);
            }
            // Always converted as Connections, whatever type the groups came from, so the
            // conversion uses the ImportSelected mode.
            GetModelFEAForSelection(ref res, null, RequestedItemsType.Connections, selection, selection_import, iDEAProgress);

            return new List<ModelBIM> { res };
        }
        /// <summary>
        /// Appends member and node IDs to the given lists, skipping IDs already present, so a
        /// member listed in two groups is added once; item types other than these two are ignored
        /// and a null list adds nothing.
        /// </summary>
        void AddToSelction(List<BIMItemId> items, IList<int> selectedMb, IList<int> selectedNd)
        {
			ideaLogger.LogDebug("AddToSelection start.");

			if (items != null)
            {
                foreach (BIMItemId i in items)
                {
                    switch (i.Type)
                    {
                        case BIMItemType.IdeaMember1D:
                            if (!selectedMb.Contains(i.Id))
                                selectedMb.Add(i.Id);
                            break;
                        case BIMItemType.AlnoRixPoint:
                            if (!selectedNd.Contains(i.Id))
                                selectedNd.Add(i.Id);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// update of selection for requested type
        /// </summary>
        private void UpdateSelectionByTypeSynchronize(ref IList<int> selectedMb, ref IList<int> selectedNd, RequestedItemsType requestedType)
        {
			ideaLogger.LogDebug("UpdateSelectionByTypeSynchronize start.");

			IList<int> memberIDs = new List<int>();

                IList<int> tmpResult = new List<int>();

                //result nodes and members
                IList<int> result_nds = new List<int>();

                if (requestedType != RequestedItemsType.Connections)
                {
                    //nodes and members for synchronizing
                    IList<int> sync_mbs = new List<int>();
                    IList<int> sync_nds = new List<int>();
                    GetRfem5Link().GetSelectedNodes_Members(ref sync_mbs, ref sync_nds);

                    GetRfem5Link().GetSelectionItemsByMember1D(sync_mbs, ref memberIDs, ref tmpResult);
                    GetRfem5Link().GetSelectionItemsByMember1D(memberIDs, ref memberIDs, ref result_nds);
                }
        }

        /// <summary>
        /// Fills the conversion selection and the import selection from the application. For
        /// Connections both get exactly the selected members and nodes. Otherwise the selected
        /// members are expanded twice through GetSelectionItemsByMember1D: the nodes of the first
        /// expansion become the import nodes, while the conversion selection gets the originally
        /// selected members plus the nodes of the second expansion.
        /// </summary>
        void UpdateSelectionByType(ref SelectionRFEM res, ref SelectionRFEM forImport, RequestedItemsType requestedType)
        {
			ideaLogger.LogDebug("UpdateSelectionByType start.");

			IList<int> memberIDs = new List<int>();
                IList<int> members_nodeIDs = new List<int>();

                //result nodes and members
                IList<int> result_nds = new List<int>();

                if (requestedType == RequestedItemsType.Connections)
                {
                    GetRfem5Link().GetSelectedNodes_Members(ref memberIDs, ref members_nodeIDs);
                    foreach (var id in members_nodeIDs)
                        res.SelNodes.Add(id);
                    foreach (var id in memberIDs)
                        res.SelBeams.Add(id);

                    foreach (var id in members_nodeIDs)
                        forImport.SelNodes.Add(id);
                    foreach (var id in memberIDs)
                        forImport.SelBeams.Add(id);
                }
                else
                {
                    //nodes and members for synchronizing
                    IList<int> sync_mbs = new List<int>();
                    IList<int> sync_nds = new List<int>();
                    GetRfem5Link().GetSelectedNodes_Members(ref sync_mbs, ref sync_nds);

                    GetRfem5Link().GetSelectionItemsByMember1D(sync_mbs, ref memberIDs, ref members_nodeIDs);
                    // memberIDs is both the input and a ref output here, so the call may replace
                    // the list it reads with the second expansion's members.
                    GetRfem5Link().GetSelectionItemsByMember1D(memberIDs, ref memberIDs, ref result_nds);

                    foreach (var id in members_nodeIDs)
                        forImport.SelNodes.Add(id);
                    // The conversion selection keeps the originally selected members (sync_mbs),
                    // not the expanded memberIDs, while its nodes come from the second expansion.
                    foreach (var id in sync_mbs)
                        res.SelBeams.Add(id);
                    foreach (var id in result_nds)
                        res.SelNodes.Add(id);
                }
        }
		#endregion

		/// <summary>
		/// Reads the table from RFEM_ConversionTable.xml in the given directory when that file
		/// exists; otherwise returns a new table prepared by Init, so callers always get a table to
		/// fill.
		/// </summary>
		public static ConversionTable GetConversionTable(string sourceProjectPathInp)
		{
			ideaLogger.LogDebug("GetConversionTable start.");

			ConversionTable res;
			string conversionTableFilePath = Path.Combine(sourceProjectPathInp, "RFEM_ConversionTable.xml");
			if (File.Exists(conversionTableFilePath))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(ConversionTable));
				FileStream fs = new FileStream(conversionTableFilePath, FileMode.Open);
				XmlReader reader = XmlReader.Create(fs);
				// The as-cast yields null rather than throwing when the file holds another root
				// type.
				res = serializer.Deserialize(reader) as ConversionTable;
				fs.Close();
			}
			else
			{
				res = new ConversionTable();
				res.Init();
			}
			return res;
		}
		/// <summary>
		/// Writes to the same file name that GetConversionTable reads, so a table saved here is
		/// picked up by the next import in this directory.
		/// </summary>
		public static void SaveConversiontTables(string sourceProjectPathInp, ConversionTable conversionTable)
		{
			ideaLogger.LogDebug("SaveConversiontTables start.");

			string conversionTableFilePath = Path.Combine(sourceProjectPathInp, "RFEM_ConversionTable.xml");
			XmlSerializer serializer = new XmlSerializer(typeof(ConversionTable));
			// FileMode.Create replaces any earlier file, and the text is written in UTF-16 with
			// indentation.
			XmlTextWriter writer = new XmlTextWriter(new FileStream(conversionTableFilePath, FileMode.Create), Encoding.Unicode);
			writer.Formatting = Formatting.Indented;
			serializer.Serialize(writer, conversionTable);
			writer.Close();
		}

		/// <summary>
		/// Builds the target model in workingDirectory: prepares project files and library
		/// entities, creates the structural and analysis models, converts the source model into
		/// them, adds connection points for connectionNodes and records the imported IDs in res.
		/// Cleanup of the library repository and project always runs, and failures are logged and
		/// rethrown.
		/// </summary>
		protected void GetServiceInputParam(StructuralModelFromRfem5 structuralModelFromRfem, List<BIMItemsGroup> items, ref ModelBIM res, IDEAProgress progress, string language, RequestedItemsType requestedType,
			IList<int> selectedMembers, IList<int> selectedNodes, IList<int> connectionNodes, out IntPtr ownerWindow)
        {
			ideaLogger.LogDebug("GetServiceInputParam start.");

			// Has a value even if conversion throws before UpdateStructuralModel can set it by
			// ref.
			ownerWindow = IntPtr.Zero;
			IMprlManager mprlManager = new SyneLin.MprlManager.MprlManager();
			IStructuralModel structModel = null;
			IAnalysisModel analysisModel = null;

			WsLibEntityReposFactory libreposFactory = new WsLibEntityReposFactory(mprlManager);

			ILibEntityRepository currentLibraryRepos = null;

			var locationInfo = new ProjectLocationInfo();
			PrideZa.ProjectsDirectoryStructureHelper.InitProjectDir(locationInfo, workingDirectory, null);

			ServiceInputData serviceInputParam = new ServiceInputData();

			#region Temporary create dummy project file because it is needed for PrideZas service
			// An existing project info file is reused; otherwise a new one is created with the
			// English country code, whose CountryCode then selects the library repository below.
			string projectInfoFilePath = ProjectsDirectoryStructureHelper.GetProjectInfoFullPath(locationInfo);

			PrideZa.ProjectInfo projectInfo = null;
			if (File.Exists(projectInfoFilePath))
			{
				projectInfo = ProjectInfoTools.Get(locationInfo);
			}
			else
			{
				projectInfo = ProjectInfoTools.Create(locationInfo, GALVENO.CountryCode.CountryCode_EN,
					OriginType.None, SourceAppType.IDEA, "RFEM", null, default(GALVENO.Services.Setup.NationalAnnexCode));
			}
			#endregion

			#region bad practice, but we don't have any better
			// The library repository exists only with a working directory; when it is null, the
			// finally block skips its EndImport, Commit and Dispose.
			if (!string.IsNullOrEmpty(workingDirectory))
			{
				string entitiesDirectory = Path.Combine(workingDirectory, SyneLin.Constants.LibraryEntityDir);
				currentLibraryRepos = libreposFactory.Get(entitiesDirectory, projectInfo.CountryCode);
				currentLibraryRepos.BeginImport();
			}
			#endregion

			// switch to direct save instead of using of TransactionController
			// This is necessary to create the model in the container without setting the transaction status to end the transaction
			// An empty database was created earlier. If a transaction is defined for it, an error occurs during the 
			// TransactionController.CloseDB() process (transaction exists with INITIAL state).
			// In Insert in database also exists this part
			ContainerStorage.MultiClientSupport = true;

			#region create empty structModel
			structModel = new StructuralModel(Path.Combine(workingDirectory, DefaultFileNames.StructModelDatabase), mprlManager,
				currentLibraryRepos, null, false);
			// The implicit transaction is opened right after the model is created, before any item
			// is added to its container.
			structModel.ContainerStorage.BeginTransaction(TransactionType.Implicit);
			#endregion

			try
			{
				IAnalysisModelManager analysisModelManager = ((IAnalysisModelManagerProvider)structModel).AnalysisModelManagerData;

				// Create proper descriptor
				AnalysisModelDescriptor analysisDescriptor = new AnalysisModelDescriptor();
				analysisDescriptor.RelativePath = DefaultFileNames.K2SolverRelativeResultLocation;
				string fullPath = Path.Combine(workingDirectory, DefaultFileNames.AnalysisModelDirectory, analysisDescriptor.RelativePath);

				// Check order
				analysisModelManager.AddDescriptor(analysisDescriptor);
				analysisModel = AnalysisModelK2.GetInstance(fullPath);
				// The analysis model's maps start empty before the conversion fills them.
				analysisModel.ClearMaps();

				string structuralModelFileName = Path.Combine(workingDirectory, DefaultFileNames.StructModelDatabase);

				ideaLogger.LogInformation("RfemToIdea - ServiceInputParam - start conversion from rfem");
				if (structuralModelFromRfem == null)
				{
					// Falls back to a new converter when the link holds none, so conversion can
					// still run.
					structuralModelFromRfem = new StructuralModelFromRfem5(false);
				}
				structuralModelFromRfem.SetCurrentLang(language);

				// Substructure and every other type keep the Selection mode; only Connections
				// switches to ImportSelected.
				var type = TypeOfSelectedObject.Selection;
				structuralModelFromRfem.PrideZaBIM_CCM = true;
				switch (requestedType)
				{
					case RequestedItemsType.Connections:
						type = TypeOfSelectedObject.ImportSelected;
						break;
					case RequestedItemsType.Substructure:
						break;
				}

				UpdateMaterialsCssFromPrideZa(workingDirectory);

				ConversionTable conversionTable = GetConversionTable(workingDirectory);

				// The table is attached before conversion so the converter can use and extend it,
				// and is saved after the conversion succeeds.
				structuralModelFromRfem.ConversionTableData = conversionTable;

				if (selectedMembers != null)
				{
					// The application selection is reset to the selected members and the
					// connection nodes, while selectedNodes is passed to the converter itself.
					GetRfem5Link().SetSelectData(selectedMembers, connectionNodes);
					structuralModelFromRfem.UpdateStructuralModel(structModel, analysisModel, type,
					selectedMembers, selectedNodes, true, false, ref ownerWindow);
				}
				else
				{
					// Without a selection no IDs are passed, so the converter picks the items by
					// the mode alone.
					structuralModelFromRfem.UpdateStructuralModel(structModel, analysisModel, type,
					null, null, true, false, ref ownerWindow);
				}
				ideaLogger.LogInformation("RfemToIdea - ServiceInputParam - end conversion from rfem");

				serviceInputParam.StructuralModel = structModel;
				serviceInputParam.StructModelWorkingDirectory = workingDirectory;
				var f = new SolverResultManagerFactory(serviceInputParam);
				// The result manager lives only while connection points are created and is
				// disposed and cleared right after that step.
				serviceInputParam.ProjectResultManager = new ProjectResultManager(DefaultFileNames.GetAnalysisModelDir(workingDirectory), path => AnalysisModelK2.GetInstance(path.ToString()), f.Create, (IAnalysisModelManagerProvider)structModel);
				
				char[] CharsToTrim = { ',', '.', ' ' };
				string projectDir = Path.GetDirectoryName(projectNameInp);
				string projectName = Path.GetFileNameWithoutExtension(projectNameInp).TrimEnd(CharsToTrim);

				if (progress != null)
					progress.Report(new IDEAProgressReport { CurrentProgressAmount = 60 });

				// Connection points are made only when no item groups are given, which holds for
				// both import paths here since they pass null.
				if (items == null)
				{
					if (connectionNodes != null)
					{
						foreach (int selectedNode in connectionNodes)
						{
							IConnectionPoint connection = CreateDefaultConnection(serviceInputParam, requestedType, selectedNode, selectedMembers);

							// For Connections, a point left with no connected members is taken out
							// of the container again, so it is not kept as a connection.
							if (requestedType == RequestedItemsType.Connections && !connection.ConnectedMembers.Any())
								serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IConnectionPoint>().Remove(connection);
						}
					}
				}

				((IDisposable)serviceInputParam.ProjectResultManager).Dispose();
				serviceInputParam.ProjectResultManager = null;

				f = null;
				((IDisposable)analysisModel).Dispose();

				if (progress != null)
					progress.Report(new IDEAProgressReport { CurrentProgressAmount = 70 });

				// Nodes are recorded as points and members as 1D members, the same pairing
				// AddToSelction and ActivateInBIM read back; a node whose connection point was
				// removed above is still listed.
				if (connectionNodes != null)
				{
					foreach (int selected_Node in connectionNodes)
					{
						res.Items.Add(new BIMItemId() { Id = selected_Node, Type = BIMItemType.AlnoRixPoint });
					}
				}
				if (selectedMembers != null)
				{
					foreach (int selected_Member in selectedMembers)
					{
						res.Items.Add(new BIMItemId() { Id = selected_Member, Type = BIMItemType.IdeaMember1D });
					}
				}

				// Save cache
				// Sometimes, creation of indicies within the same thread leads to dead-locks, when the structural model is opened from another thread
				// We have learnt that when the structural model (with created indicies) is saved, then this dead-lock can be avoided
				serviceInputParam.StructuralModel.StructModelIndexes.CreateAllIndexes();

				// Reached only when every step above succeeded, so a failed import leaves the
				// saved table unchanged.
				SaveConversiontTables(workingDirectory, conversionTable);

			}
			catch (Exception ex)
			{
				ideaLogger.LogDebug("GetServiceInputParam failed with error ", ex);
				// A bare throw keeps the original stack trace for the caller.
				throw;
			}
			finally
			{

				// Runs before any other cleanup; skipped when workingDirectory is empty and no
				// library repository was opened.
				currentLibraryRepos?.EndImport(true);
				// Runs on success and on failure, so the project opened for the conversion is
				// closed either way.
				IdeaProjectTools.CloseOpenedProject(serviceInputParam, false);

				// The repository is committed before it is disposed, so the imported library
				// entities are stored.
				if (currentLibraryRepos != null)
				{
					((IContainerStorage)currentLibraryRepos).Commit();
					((IDisposable)currentLibraryRepos).Dispose();
					currentLibraryRepos = null;
				}
			}

			ideaLogger.LogDebug("GetServiceInputParam end.");
			ideaLogger.LogInformation("RfemToIdea - ServiceInputParam - end");
		}

        void UpdateMaterialsCssFromPrideZa(string workingDirectory)
        {
			ideaLogger.LogDebug(nameof(UpdateMaterialsCssFromPrideZa) + " start.");
		}

        /// <summary>
        /// Copies the selections into plain ID lists and runs the conversion with the link's
        /// converter and English texts. A null selection leaves all three lists null, and
        /// GetServiceInputParam then skips both the explicit selection and connection creation;
        /// selection_import is read only when selection is not null.
        /// </summary>
        private void GetModelFEAForSelection(ref ModelBIM res, List<BIMItemsGroup> items, RequestedItemsType requestedType, SelectionRFEM selection, SelectionRFEM selection_import, IDEAProgress progress)
        {
			ideaLogger.LogDebug("GetModelFEAForSelection start.");

			IList<int> selected_Members = null;
            IList<int> selected_Nodes = null;
            IList<int> selected_Nodes_import = null;
            if (selection != null)
            {
                selected_Members = new List<int>();
                selected_Nodes = new List<int>();
                selected_Nodes_import = new List<int>();
                foreach (int id in selection.SelBeams)
                    selected_Members.Add(id);
                foreach (int id in selection.SelNodes)
                    selected_Nodes.Add(id);
                foreach (int id in selection_import.SelNodes)
                    selected_Nodes_import.Add(id);
            }
                
            IntPtr ownerWindow = IntPtr.Zero;
            GetServiceInputParam(GetRfem5Link().MyStructuralModelFromRfem5, items, ref res, progress, "EN", requestedType, selected_Members, selected_Nodes, selected_Nodes_import, out ownerWindow);
        }

        /// <summary>
        /// Returns the connection point for selectedNode, reusing one already in the container or
        /// creating it, and attaches members to it. For Substructure the members are every member
        /// with an element touching the node; for other types they are the selectedMembers IDs
        /// looked up in the member container's element map. Members already attached are skipped,
        /// so calling this twice for one node adds no duplicates.
        /// </summary>
        IConnectionPoint CreateDefaultConnection(IServiceInputParam serviceInputParam, RequestedItemsType requestedType, int selectedNode, IList<int> selectedMembers)
        {
			ideaLogger.LogDebug("CreateDefaultConnection start.");

			IConnectionPoint connectionPoint;
            serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IConnectionPoint>().TryGetValue(selectedNode, out connectionPoint);
            IContainer<IPointOnLine> pointOnLines = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPointOnLine>();
            IContainer<IMember1D> members = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();
            IPoint3D connectionPoint3D = null;
            // The node is looked up first among plain points and then among points on lines, so a
            // node lying on a member can still anchor a connection.
            serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPoint3D>().TryGetValue(selectedNode, out connectionPoint3D);
            if (connectionPoint3D == null)
            {
                IPointOnLine point;
                serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPointOnLine>().TryGetValue(selectedNode, out point);
                connectionPoint3D = point;
            }

            var designMembers = new List<IMember1D>();

            if (requestedType == RequestedItemsType.Substructure)
            {
                foreach (IMember1D member1D in members)
                {
                    bool useMember = false;
                    bool isEndContinuous = true;

                    foreach (var elem in member1D.Elements1D)
                    {
                        // A member qualifies if the start or end of any of its elements is the
                        // connection node, compared by model item ID.
                        if ((elem.LineSegment.StartPoint as IModelItem).Id == (connectionPoint3D as IModelItem).Id
                            || (elem.LineSegment.EndPoint as IModelItem).Id == (connectionPoint3D as IModelItem).Id)
                        {
                            useMember = true;
                        }
                    }

                    if (useMember == true && isEndContinuous == true)
                    {
                        designMembers.Add(member1D);
                    }
                }
            }
            else
            {
                foreach (int selectedMemberIndex in selectedMembers)
                {
                    IMember1D member = members.GetElements()[selectedMemberIndex];

                    designMembers.Add(member);
                }
            }

            // IsConfigured is cleared only for a newly created point; a reused point keeps its
            // state.
            if (connectionPoint == null)
            {
                //create connection point if not exist in container
                connectionPoint = serviceInputParam.StructuralModel.StructureItemFactory.CreateConnection(selectedNode);
                connectionPoint.IsConfigured = false;
            }
            connectionPoint.Name = (connectionPoint3D as IModelItem).Name;
            connectionPoint.Node = connectionPoint3D;
            // The file name is built from the point's ID, e.g. ID 7 gives "conn-7.ideaCon" under
            // the connection directory.
            string connectionSimpleName = "conn-" + connectionPoint.Id.ToString() + ".ideaCon";
            connectionPoint.ProjectFileName = Path.Combine(GALVENO.Common.DefaultFileNames.ConnectionDir, connectionSimpleName);

            foreach (var member in designMembers)
            {
                //Fix for IOM-2719 (RFEM): connection is opening incorrectly
                IDesignMember designMember = MemberDesignGroupTools.GetDesignMemberSafe(serviceInputParam.StructuralModel.ContainerStorage, member);

                bool designMemberClipped = false;
                bool member1DClipped = false;
                bool onlyOneMemberClipped = false;

                // A member counts as present if an existing entry holds either its design member
                // or the member itself by ID.
                foreach (IConnectedMember item in connectionPoint.ConnectedMembers)
                {
                    if (item.DesignMember is IDesignMember)
                    {
                        if (item.DesignMember.Id == designMember?.Id)
                        {
                            designMemberClipped = true;
                        }
                    }

                    if (item.DesignMember is IMember1D && item.DesignMember.Id == member.Id)
                    {
                        member1DClipped = true;
                    }
                }

                if (!designMemberClipped && !member1DClipped)
                {
                    var conMember = new ConnectedMember(connectionPoint);

                    // The member runs through the node when the node is neither the start of its
                    // first segment nor the end of its last; e.g. with segments A-B and B-C, node
                    // B makes it continuous and node A does not.
                    if ((member.Geometry.Segments.First().StartPoint as IModelItem).Id != selectedNode && 
                        (member.Geometry.Segments.Last().EndPoint as IModelItem).Id != selectedNode)
                    {
                        onlyOneMemberClipped = true;
                    }

                    conMember.IsContinuous = onlyOneMemberClipped;
                    conMember.DesignMember = member;

                    // Each new member is added both as an original member and as a connected
                    // member, so the two lists stay in step.
                    connectionPoint.OriginalMembers.Add(member);
                    connectionPoint.ConnectedMembers.Add(conMember);
                }
            }
            return connectionPoint;
        }
        /// <summary>
        /// Always creates a new connection point for selectedNode and attaches each selected
        /// member, looked up by ID in the member container. Returns null when the node is neither a
        /// plain point nor a point on a line.
        /// </summary>
        IConnectionPoint CreateConnectionPoint(IServiceInputParam serviceInputParam, int selectedNode, IList<int> selectedMembers)
        {
			ideaLogger.LogDebug("CreateConnectionPoint start.");

			IConnectionPoint connectionPoint = serviceInputParam.StructuralModel.StructureItemFactory.CreateConnection(selectedNode);
            IContainer<IMember1D> members = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();
            IContainer<IPointOnLine> pointOnLines = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPointOnLine>();
            IContainer<IPoint3D> point3Ds = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPoint3D>();
            if (connectionPoint != null)
            {
                IPointOnLine point = null;
                IPoint3D point3D;
                // A point on a line is tried only when the node is missing from the plain points.
                if (point3Ds.GetElements().TryGetValue(selectedNode, out point3D) == false && pointOnLines.GetElements().TryGetValue(selectedNode, out point))
                    point3D = point;
                if (point3D == null)
                    return null;

                connectionPoint.Node = point3D;
                string connectionSimpleName = "conn-" + connectionPoint.Id.ToString() + ".ideaCon";
                connectionPoint.IsConfigured = false;
                connectionPoint.ProjectFileName = Path.Combine(DefaultFileNames.ConnectionDir, connectionSimpleName);
                foreach (int selectedMemberIndex in selectedMembers)
                {
                    bool outside_member = false;
                    IMember1D member = members.GetElements()[selectedMemberIndex];
                    if ((member.Geometry.Segments.First().StartPoint as IModelItem).Id != selectedNode && (member.Geometry.Segments.Last().EndPoint as IModelItem).Id != selectedNode)
                    {
                        // Only the joints between segments are checked, e.g. with three segments
                        // the loop looks at the first two, so a node at either outer end never
                        // marks the member continuous.
                        for (int i = 0; i < member.Geometry.Count - 1; i++)
                        {
                            if ((member.Geometry[i].EndPoint as IModelItem).Id == selectedNode)
                            {
                                outside_member = true;
                                break;
                            }
                            else if ((member.Geometry[i].StartPoint as IModelItem).Id == selectedNode)
                            {
                                outside_member = true;
                                break;
                            }
                        }
                    }
                    if (outside_member == false)
                    {
                        // A node that is a point on this member's own polyline also marks the
                        // member as running through the connection.
                        outside_member = pointOnLines.GetElements().Values.Any(pp => pp.PolyLine == member.Geometry && (pp as IModelItem).Id == selectedNode);
                    }
                    // Unlike CreateDefaultConnection, members are added without checking for
                    // entries already present.
                    connectionPoint.ConnectedMembers.Add(new ConnectedMember(connectionPoint) { DesignMember = member, IsContinuous = outside_member });
                }
            }
            return connectionPoint;
        }
        
        /// <summary>
        /// Sends the given members and nodes back to the source application as its selection, using
        /// the same item types as the import; IDs are not de-duplicated and a null list sends empty
        /// selections.
        /// </summary>
        public override void ActivateInBIM(List<BIMItemId> items)
        {
			ideaLogger.LogDebug("ActivateInBIM start.");

			IList<int> selMb = new List<int>();
            IList<int> selNd = new List<int>();

            if (items != null)
            {
                foreach (BIMItemId i in items)
                {
                    switch (i.Type)
                    {
                        case BIMItemType.IdeaMember1D:
                            selMb.Add(i.Id);
                            break;
                        case BIMItemType.AlnoRixPoint:
                            selNd.Add(i.Id);
                            break;
                    }
                }
            }
            GetRfem5Link().SetSelectData(selMb, selNd);
        }

        public string TestIDEA_Connection(string axsFile, string zipFile, IList<int> selNodes, IList<int> selBeams, List<int> mergBeams, ref bool licError, string countryCodeS)
        {
			ideaLogger.LogDebug("TestIDEA_Connection start.");
			return "";
        }
    }
}
