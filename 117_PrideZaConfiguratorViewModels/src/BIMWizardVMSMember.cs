/*
 * Drives the wizard step that configures a substructure of design members. Initialize runs once:
 * it creates the node and member lists and, if no item is chosen yet, picks the last substructure.
 * SetSubStructureVM then loads a substructure, building node view models from its connection
 * points and wrappers for its real and theoretical design members. Scene2D draws these through a
 * presenter that is given the whole view model. CanClickOnFinish checks that every connection
 * point is configured and that no theoretical member repeats. FinalData then writes geometry,
 * loading, settings, telemetry and a thumbnail inside a single write transaction.
 */
using GALVENO;
using GALVENO.Common.CheckMember;
using GALVENO.Common.Tools;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.SceneDrw2D;
using GALVENO.SceneDrw3D;
using GALVENO.Services.Common;
using GALVENO.StructModel.Structure;
using SyneLin;
using SyneLin.BimToConnections.Service;
using SyneLin.ConnectionBuilder.Substructure;
using SyneLin.Connections.Structure;
using PrideZa.Diagnostics;
using PrideZa.Store.States;
using Redux;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace PrideZa.Configurator.ViewModels
{
	/// <summary>
	/// Model
	/// </summary>
	public class BIMWizardVMSMember : BIMWizardVM
	{
		/// <summary>
		/// One static logger is shared by all instances; FinalData uses it for debug messages and
		/// telemetry warnings.
		/// </summary>
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("prideza.plugin.viewmodels.bimwizardvmsmember",
			LoggerCreationOptions.None);

		/// <summary>
		/// Initialize creates this list empty, and SetSubStructureVM adds one NodeVM per connection
		/// point, so Initialize must run before SetSubStructureVM.
		/// </summary>
		public IList<NodeVM> SelectedNodes { get; set; }

		/// <summary>
		/// Created on the first Scene2D read and reused by later reads.
		/// </summary>
		SMemberScene2DPrezenter connPrezenter;

		public BIMWizardVMSMember(IIdeaProject ideaProject, IStore<State> store) : base(ideaProject, IDEAStructureType.SMember, store)
		{
		}

		/// <summary>
		/// Created in Initialize. SetSubStructureVM adds a beam once for every node whose member
		/// list holds it, so a beam shared by two nodes appears twice.
		/// </summary>
		IList<BeamVM> membersSMemberList;

		protected override void Initialize(IServiceInputParam serviceInputParam)
		{
			// The flag makes repeated calls return at once, so the lists and CurrentItem are set
			// up only on the first call.
			if (isInitialized)
				return;

			isInitialized = true;

			var containerSS = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();
			var containerDM = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IDesignMember>();
			membersSMemberList = new List<BeamVM>();

			string fileName = Path.ChangeExtension(IIOMSettings.FileName, "xmlW");

			//Take the last substructure
			var container = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<ISubStructure>();
			SelectedNodes = new List<NodeVM>();
			// A CurrentItem of 0 means no item is chosen yet. In that case it becomes the Id of
			// the last substructure in container order, and it is left alone otherwise.
			if (CurrentItem == 0 && container.Any())
			{
				CurrentItem = container.LastOrDefault().Id;
			}

			// An empty property name raises the change notification for every property, so all
			// bindings refresh.
			RaisePropertyChanged("");
		}

		/// <summary>
		/// Stays null until SetSubStructureVM runs. While it is null, CanClickOnFinish returns
		/// false and Scene2D has nothing to draw.
		/// </summary>
		public ISubStructure CurrentSubStructure { get; protected set; }

		/// <summary>
		/// Walks a configured substructure and returns nothing; unconfigured ones return at once.
		/// For each real member it matches connection nodes by Id against the start and end points
		/// of the member's 1D elements. It enumerates the sorted connections of the theoretical
		/// members, and for each connected member it looks up the connection point index of its
		/// beam.
		/// </summary>
		public static void Test_IdeaProjectSMember(ISubStructure subStructure)
		{
			if (!subStructure.IsConfigured)
				return;


			foreach (IDesignMemberInSubStructure dmb in subStructure.Geometry.RealMembers)
			{
				List<IPoint3D> listPoints = new List<IPoint3D>();
				// Reset for each real member. The first match breaks out of the element, member
				// and connection loops together.
				bool founded = false;
				dmb.SortedConnections.Any();
				foreach (IConnectionPoint conn in dmb.SortedConnections)
				{
					foreach (var model in dmb.DesignMember.Members)
					{
						foreach (var elem1d in ((IMember1D)model).Elements1D)
						{
							if ((elem1d.LineSegment.StartPoint as IModelItem).Id == (conn.Node as IModelItem).Id)
							{
								founded = true;
								break;
							}
							if ((elem1d.LineSegment.EndPoint as IModelItem).Id == (conn.Node as IModelItem).Id)
							{
								founded = true;
								break;
							}
						}
						if (founded)
							break;
					}
					if (founded)
						break;
				}
			}
			foreach (IDesignMemberInSubStructure dmb in subStructure.Geometry.TheoreticalMembers)
			{
				dmb.SortedConnections.Any();
			}

			foreach(IConnectionPoint cpt in subStructure.Geometry.ConnectionPoints)
			{
				foreach(IConnectedMember cm in cpt.ConnectedMembers)
				{
					SubStructureTools.GetConnectionPointIndex(SubStructureTools.FindBeamInSubstructure(subStructure.Geometry, cm.DesignMember.Id), cpt);
				}
			}

		}

		/// <summary>
		/// Replaces the view's content with the given substructure: it stores the project and
		/// substructure, clears earlier lists, rebuilds nodes, beams and design-member wrappers,
		/// and selects the real members' model items.
		/// </summary>
		public void	SetSubStructureVM(IIdeaProject ideaProject, ISubStructure subStructure)
		{
			this.ideaProject = ideaProject;
			CurrentSubStructure = subStructure;

			var containerCP = ideaProject.ServiceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out var container);
			CreateFrameData(null);

			// The null-conditional calls allow for lists that do not exist yet; the design-member
			// lists are replaced with new ones further down anyway.
			SelectedNodes?.Clear();
			SelectedBeams?.Clear();
			AnylysedDesignMembers?.Clear();
			TheoreticalDesignMembers?.Clear();
			DesignMembers?.Clear();
			MembersSMList?.Clear();

			SelectedNode = null;

			// Without a connection point container no nodes or beams are collected, so
			// SelectedNodes stays empty and SelectedItem is not set at the end.
			if (container != null)
			{
				Scene3D scene3d = new Scene3D();
				Scene2D.Pen pen = new Scene2D.Pen(Colors.DarkBlue, -1e-3);
				foreach (IConnectionPoint connPt in subStructure.Geometry.ConnectionPoints)
				{
					var simplePoint = connPt.Node;
					var nodeVm = SetConnectionPointData(connPt, true);
					SelectedNodes.Add(nodeVm);
				}

				SelectedBeams.Clear();

				//Check member in SM and get headers
				foreach (IDesignMemberInSubStructure dmb in subStructure.Geometry.RealMembers)
				{
					if (dmb != null)
					{
						foreach (IModelItem mb in dmb.DesignMember.Members)
						{
							foreach (var selectedNode in SelectedNodes)
							{
								// Beams are matched to model members by the Member1D Id.
								BeamVM beamVMSM = selectedNode.MembersList.FirstOrDefault(c => c.Member1D.Id == mb.Id);
								if (beamVMSM != null)
								{
									membersSMemberList.Add(beamVMSM);
									// SelectedBeams keeps one entry per member Id, while
									// membersSMemberList gets one entry per matching node.
									if(SelectedBeams.FirstOrDefault(c => c.Member1D.Id == mb.Id) == null)
										SelectedBeams.Add(beamVMSM);
								}
							}
						}
					}
				}
			}

			// The lists are new on each call. Each wrapper goes into DesignMembers and into
			// exactly one of AnylysedDesignMembers (real) or TheoreticalDesignMembers.
			DesignMembers = new List<DesignMemberBIM>();
			AnylysedDesignMembers = new List<DesignMemberBIM>();
			TheoreticalDesignMembers = new List<DesignMemberBIM>();
			foreach (IDesignMemberInSubStructure dmb in subStructure.Geometry.RealMembers)
			{
				if (dmb != null)
				{
					DesignMemberBIM dm = new DesignMemberBIM();
					dm.Id = dmb.DesignMember.Id;
					dm.RealMember = true;
					dm.Name = dmb.DesignMember.Name;
					foreach (IModelItem mb in dmb.DesignMember.Members)
					{
						BeamVM beamVMSM = null;
						// The first node whose member list holds the member supplies the beam;
						// later nodes are not searched.
						foreach (var selectedNode in SelectedNodes)
						{
							beamVMSM = selectedNode.MembersList.FirstOrDefault(c => c.Member1D.Id == mb.Id);
							if (beamVMSM != null)
								break;
						}
						if (beamVMSM != null)
							dm.ModelItemsProp.Add(beamVMSM);
					}
					DesignMembers.Add(dm);
					AnylysedDesignMembers.Add(dm);
				}
			}

			foreach (IDesignMemberInSubStructure dmb in subStructure.Geometry.TheoreticalMembers)
			{
				if (dmb != null)
				{
					DesignMemberBIM dm = new DesignMemberBIM();
					dm.Id = dmb.DesignMember.Id;
					dm.RealMember = false;
					dm.Name = dmb.DesignMember.Name;
					foreach (IModelItem mb in dmb.DesignMember.Members)
					{
						BeamVM beamVMSM = null;
						foreach (var selectedNode in SelectedNodes)
						{
							beamVMSM = selectedNode.MembersList.FirstOrDefault(c => c.Member1D.Id == mb.Id);
							if (beamVMSM != null)
								break;
						}
						// Unlike the real-member loop, the result is added even when no node holds
						// the member, so ModelItemsProp can contain null here.
						dm.ModelItemsProp.Add(beamVMSM);
					}
					DesignMembers.Add(dm);
					TheoreticalDesignMembers.Add(dm);
				}
			}
			// The selected item gathers the model items of the real members only; theoretical
			// members are left out.
			if (SelectedNodes.Any())
			{
				SelectedNode = null;

				SubStructureBIM modelItem = new SubStructureBIM();

				foreach (DesignMemberBIM design in AnylysedDesignMembers)
				{
					foreach (BIMBaseClass c in design.ModelItemsProp)
					{
						modelItem.ModelItemsProp.Add(c);
					}
				}
				SelectedItem = modelItem;
			}
		}

		public IList<BeamVM> MembersSMList
		{
			get
			{
				return membersSMemberList;
			}
		}

		/// <summary>
		/// Builds a new scene on every read and returns null before initialization. A scene is
		/// drawn only for the SMember type and only once CurrentSubStructure is set; otherwise the
		/// scene is returned empty.
		/// </summary>
		public override Scene2D Scene2D
		{
			get
			{
				scene = null;

				scene = new Scene2D();
				if (!isInitialized || IdeaProject == null || IdeaProject.ServiceInputParam == null)
				{
					return null;
				}

				if (IDEAStructureType == IDEAStructureType.SMember)
				{
					if (connPrezenter == null)
					{
						connPrezenter = new SMemberScene2DPrezenter();
					}

					if (CurrentSubStructure != null)
					{
						connPrezenter.UpdateScene2D(scene, IdeaProject.ServiceInputParam, this);
					}
				}

				return scene;
			}
		}

		/// <summary>
		/// Decides whether Finish is allowed and sets the message and its visibility. Duplicate
		/// theoretical members are caught by their design member Id. For example, Ids 5, 7 and 5
		/// named A, B and A flag the second A, which gives "Following members must be involved in
		/// the model: A".
		/// </summary>
		protected override bool CanClickOnFinish()
		{
			var subStructure = CurrentSubStructure;

			if (subStructure == null)
				return false;

			// Without a connection point container neither check runs, so the method returns true
			// with an empty message.
			var containerCP = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out var container);

			bool anyConnectionPointUnset = false;
			bool anyDesignMemberUnset = false;
			InfoFinishText = "";
			string textUnset = "Following connections are not configured: ";
			string designMemberUnset = "Following members must be involved in the model: ";

			if (container != null)
			{
				var modelItems = subStructure.Geometry;
				IDictionary<int, IDesignMember> dictDesignMembers = new Dictionary<int, IDesignMember>();
				foreach (IDesignMemberInSubStructure dmb in subStructure.Geometry.TheoreticalMembers)
				{
					//Check if a design member is double configured
					if (dmb != null)
					{
						// The first occurrence of an Id is recorded in the dictionary, and every
						// later occurrence adds its name followed by ", ".
						if (dictDesignMembers.ContainsKey(dmb.DesignMember.Id))
						{
							designMemberUnset += dmb.DesignMember.Name + ", ";
							anyDesignMemberUnset = true;
						}
						else
							dictDesignMembers.Add(dmb.DesignMember.Id, dmb.DesignMember);
					}
				}

				if (anyDesignMemberUnset)
					designMemberUnset = designMemberUnset.Remove(designMemberUnset.Count() - 2, 2);

				var conPoints = modelItems.ConnectionPoints;
				bool first = true;
				foreach (IConnectionPoint connectionPoint in conPoints)
				{
					if (!connectionPoint.IsConfigured)
					{
						// The first flag puts the separator only between names, for example
						// "…configured: N1, N3".
						if (!first)
							textUnset += ", ";
						first = false;
						anyConnectionPointUnset = true;
						textUnset += connectionPoint.Name;
					}
				}

			}

			if (anyConnectionPointUnset || anyDesignMemberUnset)
			{
				// When both checks fail, the connection message comes first, then a line break,
				// then the member message.
				if (anyConnectionPointUnset)
				{
					InfoFinishText = textUnset;
					if (anyDesignMemberUnset)
						InfoFinishText += "\n";
				}
				if (anyDesignMemberUnset)
					InfoFinishText += designMemberUnset;
				VisibilityButtonFinishText = Visibility.Visible;
			}
			else
			{
				InfoFinishText = "";
				VisibilityButtonFinishText = Visibility.Collapsed;
			}
			// True only when neither check found a problem.
			return (!(anyConnectionPointUnset || anyDesignMemberUnset));
		}

		/// <summary>
		/// Commits the configured substructure inside a write transaction, and the finally block
		/// ends the transaction even when a step throws.
		/// </summary>
		public override void FinalData(bool update = true)
		{
			ideaLogger.LogDebug("method:FinalData()");
			try
			{
				IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.BeginTransaction(TransactionType.WriteTransaction);

				IContainer<IMember1D> containerMembers = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();
				var containerElements1D = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IElement1D>();

				CheckMemberFactory cmFactory = new CheckMemberFactory(IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage);
				IContainer<IDesignMember> containerDesignMembers = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IDesignMember>();
				IDictionary<int, bool> dictNodesExist = new Dictionary<int, bool>();

				var containerSS = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage
					.GetContainer<ISubStructure>();

				// Makes sure every wrapped design member exists in the model by creating any
				// missing one with the same Id through the check member factory.
				foreach (DesignMemberBIM dmb in DesignMembers)
				{
					IDesignMember design = null;
					containerDesignMembers.GetElements().TryGetValue(dmb.Id, out design);
					if (design == null)
					{
						design = cmFactory.CreateDesignMember(dmb.Id);
					}
				}

				ISubStructure subStructure = CurrentSubStructure;

				var containerCP = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out var container);
				if (container != null)
				{
					ProjectLocationInfo projectLocation = IdeaProject.ProjectLocation;

					// Every file this method writes goes into the substructure directory, which is
					// derived from the project location and the substructure Id.
					string dirSubstructures = ProjectsDirectoryStructureHelper.GetSubstructureDir(projectLocation, subStructure.Id);

					// Geometry is generated first, and the loading step then reads
					// subStructure.Geometry and writes into the substructure directory.
					StructureGeometyrBuilder.GenerateStructereData(IdeaProject.ServiceInputParam, subStructure, true);
					StructureLoadingBuilder.GenerateLoadingFromInternalForces(IdeaProject.ServiceInputParam, subStructure.Geometry, subStructure.Loading, dirSubstructures);

					// After the substructure is marked configured and modified, the substructure,
					// connection point and design member containers are refreshed.
					subStructure.IsConfigured = true;

					subStructure.Modify();
					containerSS.Refresh(false);
					container.Refresh(false);
					containerDesignMembers.Refresh(false);

					string thumbnailsDir = Path.Combine(dirSubstructures, "Thumbnails");
					if (!Directory.Exists(thumbnailsDir))
					{
						Directory.CreateDirectory(thumbnailsDir);
					}

					//Copy all settings from ccm project
					var sharedSettingsDir = Path.Combine(projectLocation.Root, Constants.CCM_ProjectSettingsDir);
					// Shared settings are copied once. An existing copy in the substructure
					// directory is kept, and a missing source is only logged.
					if (Directory.Exists(sharedSettingsDir))
					{
						var sharedSettingsInSubstructureDir = Path.Combine(dirSubstructures, Constants.CCM_ProjectSettingsDir);
						if (!Directory.Exists(sharedSettingsInSubstructureDir))
						{
							ideaLogger.LogDebug($"Copying the shared settings for substructure {subStructure.Id} from CCM project '{sharedSettingsDir}' -> '{sharedSettingsInSubstructureDir}'");
							DiskOperations.DirectoryCopy(sharedSettingsDir, sharedSettingsInSubstructureDir, true);
						}
						else
						{
							ideaLogger.LogDebug($"Shared settings for substructure already exists in '{sharedSettingsInSubstructureDir}'");
						}
					}
					else
					{
						ideaLogger.LogDebug($"Shared settings for CCM project doesn't exists in '{sharedSettingsDir}'");
					}

					var telemetryFilePath = Path.Combine(dirSubstructures, PrideZa.Diagnostics.ProjItemsTelemetryStorage.TelemetryFileName);
					// Telemetry is imported only when the file does not exist yet, which happens
					// once per substructure directory. A failure there is logged as a warning and
					// the method goes on.
					if (!File.Exists(telemetryFilePath))
					{
						try
						{
							var itemsTelemetryStorage = new PrideZa.Diagnostics.ProjItemsTelemetryStorage(new PrideZa.Diagnostics.TelemetryFileStreamProvider(telemetryFilePath));
							var projLogger = new PrideZa.Diagnostics.ProjectTelemetryLogger();
							var itemsReporter = new PrideZa.Diagnostics.ProjItemTelemetryReporter(itemsTelemetryStorage, projLogger);
							itemsReporter.Import(PrideZa.Diagnostics.ProjItemTelemetryReporter.CreateSubstructureCompositeID(subStructure.Id, IdeaProject.ProjectInfo.ProjectId), PrideZa.Diagnostics.ProjectType.SS,
								IdeaProject.ProjectInfo.CountryCode.ToString(), IdeaProject.ProjectInfo.SourceAppName);
						}
						catch (Exception e)
						{
							ideaLogger.LogWarning("GetConnectionProject : reporting to telemetry failed", e);
						}
					}

					// The thumbnail is a 400×400 picture of the current Scene2D. FileMode.Create
					// overwrites any earlier t.png.
					using (MemoryStream memStream = ConGenerator.GeneratePicture(Scene2D, 400, 400))
					{
						using (var fileStream = new FileStream(Path.Combine(thumbnailsDir, "t.png"), FileMode.Create))
						{
							memStream.WriteTo(fileStream);
						}
					}
				}
			}
			finally
			{
				IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.EndTransaction();
			}
		}

	}

}
