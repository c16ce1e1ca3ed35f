/*
 * Exposes the connection points of a structural model to a connection-design client. It lists,
 * filters and describes connections, and applies inserted, modified or removed connection points
 * and result-class settings that arrive through the recorder base's WriteData. It also passes
 * selected nodes to ConProjFactory to build connection projects, data contracts or CSV results.
 * OpenData should run before result writing, because it creates the resultClassProvider that
 * WriteData_Results uses. Reading connections from the model can also change it: connection points
 * whose node is gone, and connected members whose design member is gone, are removed along the
 * way. A second, lazily built path derives connections from compound check members by grouping
 * element ends per node.
 */
using Unity;
using GALVENO.Services.Common;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure.SteelStructure;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using SyneLin.BimToConnections.Data;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.Connections;
using System.ServiceModel;
using ConModeler.Data;
using Newtonsoft.Json;
using System.IO;
using SyneLin.OpenModel;
using System.Collections.Generic;
using SyneLin.Connections.Commands;
using GALVENO.StructModel.Loading;
using GALVENO.Common;
using System;
using System.Linq;
using Parameter = SyneLin.OpenModel.Parameter;
using StructuralModelTools;
using GALVENO.Results;
using SyneLin.BimToConnections.Service.Data;
using GALVENO.Common.CheckMember;
using System.Windows;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Topology;
using SyneLin.WsLib;
using System.Drawing.Imaging;
using PrideZa.ConDesignProposer.Common;
using GALVENO.SceneDrw2D;
using SyneLin.WsBase;
using PrideZa.ConnectionBasicTypes;

namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// Implements IConnectionExport on top of the recorder base typed on TypeTable. Its state is
	/// the injected container, the service input parameters that carry the structural model, the
	/// lazy frame-derived descriptor map, the workspace name and the result class provider.
	/// </summary>
	public class ConnectionExportService : WsDataRecorderBase<TypeTable>, IConnectionExport
	{
		private readonly IUnityContainer container;
		/// <summary>
		/// Every method reaches the structural model, its container storage, the item factory and
		/// the result validation service through this object.
		/// </summary>
		private readonly IServiceInputParam serviceInputParam;
		/// <summary>
		/// CreateConnectionsDataForFrame runs only the first time Value is read, and the same map
		/// is returned afterwards, so model edits made later are not reflected in it.
		/// </summary>
		private readonly Lazy<Dictionary<int, ConnectionDescriptor>> lazyConnectionDescriptorsFrame;
		/// <summary>
		/// Stays empty unless OpenData finds workspace generator data on the model's generator.
		/// </summary>
		private string appWSName = string.Empty;
		// konstruktor
		public ConnectionExportService(IUnityContainer container, IServiceInputParam serviceInputParam)
		{
			this.container = container;
			this.serviceInputParam = serviceInputParam;
			lazyConnectionDescriptorsFrame = new Lazy<Dictionary<int, ConnectionDescriptor>>(CreateConnectionsDataForFrame);
		}

		/// <summary>
		/// Stays null until OpenData runs, and WriteData_Results passes it to helpers that call
		/// members on it, so OpenData must come first.
		/// </summary>
		private ResultClassProvider resultClassProvider;

		/// <summary>
		/// Returns ConnectionExportData.Default unchanged; the real work is the side effects that
		/// prepare appWSName and resultClassProvider.
		/// </summary>
		public ConnectionExportData OpenData()
		{
			var serviceData = ConnectionExportData.Default;

			// The named-instance map may be null. A missing "ModelGenerator" entry, or one of
			// another type, leaves appWSName as it was.
			var namedInstanceMap = serviceInputParam.StructuralModel.ContainerStorage.NamedInstanceMap;
			if (namedInstanceMap != null)
			{
				namedInstanceMap.TryGetValue("ModelGenerator", out object generator);
				if (generator is StructuralModelOrigin structuralModelGenerator)
				{
					if (structuralModelGenerator.GeneratorData is WSStructModelGeneratorData wsStructModelGeneratorData)
					{
						appWSName = wsStructModelGeneratorData.AppWSName;
					}
				}
			}

			// The provider is rebuilt on every OpenData call over the current structural model,
			// with null as its second argument.
			var resultClassProviderData = new ResultClassProviderData(serviceInputParam.StructuralModel);
			resultClassProvider = new ResultClassProvider(resultClassProviderData, null);

			return serviceData;
		}

		/// <summary>
		/// A null list means "all": one identifier is produced for each connection point in the
		/// container. Otherwise only items whose ContainerType equals the connection-point type
		/// string exactly are kept, in their original order and including duplicates. An empty list
		/// gives an empty result.
		/// </summary>
		public List<ModelItemIdentifier> FilterItemsApplicable(List<ModelItemIdentifier> items)
		{
			List<ModelItemIdentifier> applicableItems = new List<ModelItemIdentifier>();

			IContainer<IConnectionPoint> nodesToConnectionsContainer = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IConnectionPoint>();

			if (items == null)
			{
				foreach (var connPoint in nodesToConnectionsContainer)
				{
					applicableItems.Add(
						new ModelItemIdentifier
						{ ContainerType = "CI.StructModel.Structure.IConnectionPoint, CI.BasicTypes", Id = connPoint.Id }
					);
				}
			}
			else
			{
				foreach (var item in items)
				{
					if (item.ContainerType == "CI.StructModel.Structure.IConnectionPoint, CI.BasicTypes")
					{
						applicableItems.Add(item);
					}
				}
			}
			return applicableItems;
		}

		/// <summary>
		/// Turns the descriptors rebuilt from the model into client data keyed by connection point
		/// id. The rebuild may remove stale connection points and members from the model as a side
		/// effect.
		/// </summary>
		public ConnectionDescriptonDictMessenger GetConnectionList()
		{
			var connectionList = ReadConnDescriptorsFromModel();
			Dictionary<int, ConnectionDescriptionData> dict = new Dictionary<int, ConnectionDescriptionData>(connectionList.Count);
			foreach (var item in connectionList)
			{
				var connectionDescriptor = item.Value;
				ConnectionDescriptionData connectionDescriptionData = new ConnectionDescriptionData();
				// The node's runtime type picks the type string: a point on a line gets the
				// point-on-line string, and any other node gets the 3D-point string.
				// WriteConnectionData branches on these same strings to resolve the node again.
				if (connectionDescriptor.Node is IPointOnLine)
				{
					connectionDescriptionData.Node = new ModelItemIdentifier
					{ ContainerType = "CI.Geometry3D.IPointOnLine, CI.BasicTypes", Id = (connectionDescriptor.Node as IModelItem).Id };
				}
				else
				{
					connectionDescriptionData.Node = new ModelItemIdentifier
					{ ContainerType = "CI.Geometry3D.IPoint3D, CI.BasicTypes", Id = (connectionDescriptor.Node as IModelItem).Id };
				}
				connectionDescriptionData.NodeName = connectionDescriptor.NodeName;
				connectionDescriptionData.ConnectionName = connectionDescriptor.ConnectionName;
				connectionDescriptionData.IsSupport = connectionDescriptor.IsSupport;
				connectionDescriptionData.ElementCount = connectionDescriptor.DesignMembers.Count;

				// Each member shows its name, or its id when the name is empty; for example "B1"
				// plus an unnamed member 7 gives "B1, 7".
				connectionDescriptionData.DesignMembers = string.Join(", ", connectionDescriptor.DesignMembers.Select(m =>
				{
					if (!string.IsNullOrEmpty(m.DesignMemberName))
					{ 
						return m.DesignMemberName; 
					}
					return m.DesignMemberId.ToString();
				}));

				dict.Add(item.Key, connectionDescriptionData);
			}
			return new ConnectionDescriptonDictMessenger { Items = dict };
		}

		/// <summary>
		/// Every call rebuilds the descriptors from the model's connection points; no result is
		/// cached here.
		/// </summary>
		private Dictionary<int, ConnectionDescriptor> ReadConnDescriptorsFromModel()
		{
			var connectionList = CreateConnectionsDataFromSM();
			return connectionList;
		}

		#region WriteData
		/// <summary>
		/// TaskTable splits idContract into a task and the remaining text. Tasks other than
		/// connectionProperty and steelResults write nothing.
		/// </summary>
		protected override void WriteData(string idContract, WsDataRecorder_WriteType type, List<WsDataRecord> data)
		{
			Tuple<TaskIdent, string> pair = TaskTable.TransactionDecode(idContract);
			switch (pair.Item1)
			{
				case TaskIdent.connectionProperty:
					WriteConnectionData(pair.Item2, type, data);
					break;
				case TaskIdent.steelResults:
					WriteData_Results(pair.Item2, type, data);
					break;
			}
		}

		/// <summary>
		/// Applies each record's Action to the model's connection points, reading the record's
		/// Value as ConnectionDescriptionData. Records are handled in list order.
		/// </summary>
		private void WriteConnectionData(string p, WsDataRecorder_WriteType type, List<WsDataRecord> data)
		{
			IContainer<IConnectionPoint> nodesToConnectionsContainer = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IConnectionPoint>();
			IContainer<IDesignMember> designMembers = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IDesignMember>();

			foreach (var connDescr in data)
			{
				ConnectionDescriptionData desc = connDescr.Value as ConnectionDescriptionData;

				switch (connDescr.Action)
				{
					case WsDataRecordAction.Insert:
						IPoint3D node;
						// If the node id is not found in its container, the whole method returns.
						// Records later in the batch are then not applied, while the ones already
						// applied stay in the model.
						if (desc.Node.ContainerType == "CI.Geometry3D.IPointOnLine, CI.BasicTypes")
						{
							if (!serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPointOnLine>().GetElements().TryGetValue(desc.Node.Id, out IPointOnLine p3))
							{
								return;
							}
							node = p3;
						}
						else
						{
							if (!serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPoint3D>().GetElements().TryGetValue(desc.Node.Id, out IPoint3D p3))
							{
								return;
							}
							node = p3;
						}

						// The new connection point takes the record's Id. Connected members whose
						// design member id is not found are left out without notice.
						IConnectionPoint newConnectionPnt = serviceInputParam.StructuralModel.StructureItemFactory.CreateConnection(connDescr.Id);
						newConnectionPnt.Name = desc.ConnectionName;
						newConnectionPnt.Node = node;

						if (desc.ConnectedMembers != null)
						{
							foreach (var connMemb in desc.ConnectedMembers)
							{
								if (designMembers.GetElements().TryGetValue(connMemb.Id, out IDesignMember m))
								{
									newConnectionPnt.ConnectedMembers.Add(new ConnectedMember(newConnectionPnt)
									{
										IsContinuous = connMemb.IsContinuous,
										DesignMember = m
									});
								}
							}
						}
						// Modify is called once, after the name, node and member list are all set.
						newConnectionPnt.Modify();
						break;
					case WsDataRecordAction.Modify:
						// The existing connection point is looked up by the record's Id, not by
						// the node id.
						nodesToConnectionsContainer.GetElements().TryGetValue(connDescr.Id, out IConnectionPoint existPnt);

						IPoint3D node1;
						if (desc.Node.ContainerType == "CI.Geometry3D.IPointOnLine, CI.BasicTypes")
						{
							if (!serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPointOnLine>().GetElements().TryGetValue(desc.Node.Id, out IPointOnLine p3))
							{
								return;
							}
							node1 = p3;
						}
						else
						{
							if (!serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPoint3D>().GetElements().TryGetValue(desc.Node.Id, out IPoint3D p3))
							{
								return;
							}
							node1 = p3;
						}

						existPnt.Name = desc.ConnectionName;
						existPnt.Node = node1;
						// The member list is cleared and rebuilt from the record, so the record's
						// list fully replaces the old one; a null list leaves the connection with
						// no members.
						existPnt.ConnectedMembers.Clear();
						if (desc.ConnectedMembers != null)
						{
							foreach (var connMemb in desc.ConnectedMembers)
							{
								if (designMembers.GetElements().TryGetValue(connMemb.Id, out IDesignMember m))
								{
									
									existPnt.ConnectedMembers.Add(new ConnectedMember(existPnt)
									{
										IsContinuous = connMemb.IsContinuous,
										DesignMember = m
									});
								}
							}
						}

						existPnt.Modify();
						// Modify and Remove refresh the container afterwards; the Insert path does
						// not.
						nodesToConnectionsContainer.Refresh(false);
						break;
					case WsDataRecordAction.Remove:
						nodesToConnectionsContainer.GetElements().TryGetValue(connDescr.Id, out IConnectionPoint existPnt2);
						nodesToConnectionsContainer.Remove(existPnt2);
						nodesToConnectionsContainer.Refresh(false);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// The part of idContract before the first ';' picks the action, and only the first
		/// record's Value is read as combination settings. Edit contracts update the result classes
		/// and then set them; Actual contracts only set them; any other name does nothing here. For
		/// example, "EditCheckClassULS;x" runs UpdateResultClass and then SetResultClass with
		/// "EditCheckClassULS".
		/// </summary>
		protected void WriteData_Results(string idContract, WsDataRecorder_WriteType type, List<WsDataRecord> data)
		{
			var splittedIdContract = idContract.Split(';');

			IContainer<IResultClass> resultClassSection = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IResultClass>();

			switch (splittedIdContract[0])
			{
				case "EditCheckClassSLSCharacteristics":
				case "EditCheckClassFireResistance":
				case "EditCheckClassULS":
					PlugIn.SteelService.Results.DataContract.CombiSettingsData conSettA1 = data[0].Value as PlugIn.SteelService.Results.DataContract.CombiSettingsData;
					UpdateResultClass(serviceInputParam, resultClassProvider, splittedIdContract[0], conSettA1);
					SetResultClass(serviceInputParam, resultClassProvider, splittedIdContract[0], conSettA1);
					break;
				case "ActualCheckClassULS":
				case "ActualCheckClassSLSCharacteristics":
				case "ActualCheckClassFireResistance":
					var conSettA2 = data[0].Value as PlugIn.SteelService.Results.DataContract.CombiSettingsData;
					SetResultClass(serviceInputParam, resultClassProvider, splittedIdContract[0], conSettA2);
					break;
			}
		}

		/// <summary>
		/// Updates the result class.
		/// </summary>
		/// <param name="serviceInputParam"></param>
		/// <param name="resultClassProvider"></param>
		/// <param name="idContract"></param>
		/// <param name="conSett"></param>
		/// <returns>True, if result classes has been updated, false otherwise.</returns>
		private static bool UpdateResultClass(IServiceInputParam serviceInputParam, ResultClassProvider resultClassProvider, string idContract, PlugIn.SteelService.Results.DataContract.CombiSettingsData conSett)
		{
			// WriteResultClassdataContract writes the selection into the result-class and
			// combination containers (writeToContainer: true). When it returns false, the method
			// returns false before any results are invalidated.
			IContainer<IResultClass> resultClassContainer = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IResultClass>();
			IContainer<ICombiInput> combiInputContainer = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<ICombiInput>();

			if (ResultClassProvider.WriteResultClassdataContract(serviceInputParam.StructuralModel, conSett.ResultClassSelection, combiInputContainer, resultClassContainer, resultClassProvider.resultClassProviderData, writeToContainer: true) == false)
			{
				return false;
			}

			// The validation service is created on first need and stored back on
			// serviceInputParam, so later calls reuse the same instance.
			if (serviceInputParam.ResultValidationService == null)
			{
				serviceInputParam.ResultValidationService = new ResultValidationService(serviceInputParam.StructuralModel, serviceInputParam.ProjectResultManager, serviceInputParam.CheckResultStorage);
			}

			// Both branches invalidate ParentMultiData results on the whole structure and commit.
			if (idContract.Equals("EditCheckClassDeflection"))
			{
				serviceInputParam.ResultValidationService.InvalidateResOnWholeStructure(ResultType.ParentMultiData);
				serviceInputParam.ResultValidationService.CommitChanges();
			}
			else
			{
				serviceInputParam.ResultValidationService.InvalidateResOnWholeStructure(ResultType.ParentMultiData);
				serviceInputParam.ResultValidationService.CommitChanges();
			}
			return true;
		}

		/// <summary>
		/// Each contract name reads the matching class id from conSettA and looks up that result
		/// class. If the id is not found, the out variable is null when it is passed on. ULS
		/// assigns one class to both ULS and NoClass, and SLS characteristics assigns one to both
		/// SLSCharacteristics and CheckSLS. Results are invalidated and committed after the switch
		/// even when no case matched, so an Edit contract, which has already passed through
		/// UpdateResultClass, invalidates and commits twice.
		/// </summary>
		private static void SetResultClass(IServiceInputParam serviceInputParam, ResultClassProvider resultClassProvider, string idContract, PlugIn.SteelService.Results.DataContract.CombiSettingsData conSettA)
		{
			IContainer<IResultClass> resultClassSection = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IResultClass>();
			switch (idContract)
			{
				case "EditCheckClassULS":
				case "ActualCheckClassULS":
					resultClassSection.GetElements().TryGetValue(conSettA.ActualCheckClassULS, out IResultClass resultClass2s);
					resultClassProvider.SetResultsClass(resultClass2s, TypeResultsClass.ULS);
					resultClassProvider.SetResultsClass(resultClass2s, TypeResultsClass.NoClass);
					break;
				case "EditCheckClassSLSCharacteristics":
				case "ActualCheckClassSLSCharacteristics":
					resultClassSection.GetElements().TryGetValue(conSettA.ActualCheckClassSLSCharacteristics, out IResultClass resultClass3);
					resultClassProvider.SetResultsClass(resultClass3, TypeResultsClass.SLSCharacteristics);
					resultClassProvider.SetResultsClass(resultClass3, TypeResultsClass.CheckSLS);
					break;
				case "EditCheckClassSLSFrequent":
				case "ActualCheckClassSLSFrequent":
					resultClassSection.GetElements().TryGetValue(conSettA.ActualCheckClassSLSFrequent, out IResultClass resultClass4);
					resultClassProvider.SetResultsClass(resultClass4, TypeResultsClass.SlsFrequent);
					break;
				case "EditCheckClassSLSQuasiPermanent":
				case "ActualCheckClassSLSQuasiPermanent":
					resultClassSection.GetElements().TryGetValue(conSettA.ActualCheckClassSLSQuasiPermanent, out IResultClass resultClass5);
					resultClassProvider.SetResultsClass(resultClass5, TypeResultsClass.SlsQuasiPermanent);
					break;
				case "EditCheckClassFireResistance":
				case "ActualCheckClassFireResistance":
					resultClassSection.GetElements().TryGetValue(conSettA.ActualCheckClassFireResistance, out IResultClass resultClass6);
					resultClassProvider.SetResultsClass(resultClass6, TypeResultsClass.FireCheck);
					break;
				case "ActualCheckClassDeflection":
				case "EditCheckClassDeflection":
					resultClassSection.GetElements().TryGetValue(conSettA.ActualCheckClassDeflection, out IResultClass resultClassDeflection);
					resultClassProvider.SetResultsClass(resultClassDeflection, TypeResultsClass.Deflection);
					break;
			}
			if (serviceInputParam.ResultValidationService == null)
			{
				serviceInputParam.ResultValidationService = new ResultValidationService(serviceInputParam.StructuralModel, serviceInputParam.ProjectResultManager, serviceInputParam.CheckResultStorage);
			}
			serviceInputParam.ResultValidationService.InvalidateResOnWholeStructure(ResultType.ParentMultiData);
			serviceInputParam.ResultValidationService.CommitChanges();
		}


		#endregion

		/// <summary>
		/// Renders the scene from MemberScene2D at the requested size; that scene is a new, empty
		/// Scene2D.
		/// </summary>
		public byte[] MemberPicture(IntParam width, IntParam height)
		{
			return SyneLin.WsBase.WsServicePicture.CreateOutput(width.Value, height.Value, () => MemberScene2D());
		}

		public Scene2D MemberScene2D()
		{
			Scene2D scene = new Scene2D();
			return scene;
		}

		/// <summary>
		/// Builds steel connections from compound check members without using the model's
		/// connection points. It returns an empty map when the element or check-member container is
		/// missing. For each group member, it creates one descriptor at the start node of the
		/// member's first element and one at the end node of every element. Then it sorts the
		/// descriptors by node and keeps the nodes where every descriptor is steel. Example:
		/// elements e0 A→B, e1 B→C and e2 C→D give descriptors at A, B, C and D, where B and C are
		/// inside the member and D is not.
		/// </summary>
		private Dictionary<int, ConnectionDescriptor> CreateConnectionsDataForFrame()
		{
			Dictionary<int, ConnectionDescriptor> dict = new Dictionary<int, ConnectionDescriptor>();

			List<ConnectedElementDescriptor> connectedElementDescriptors = null; 

			if (!serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IElement1D>(out IContainer<IElement1D> elem1DContainer))
			{
				return dict;
			}

			if (!serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<ICheckMember>(out IContainer<ICheckMember> checkMemberContainer))
			{
				return dict;
			}
			connectedElementDescriptors = new List<ConnectedElementDescriptor>(elem1DContainer.GetElements().Count);
			List<ICompoundCheckMember1D> compounfMember1Ds = checkMemberContainer.GetElements().Values.OfType<ICompoundCheckMember1D>().ToList();
			foreach (ICompoundCheckMember1D compounfMember1D in compounfMember1Ds)
			{
				foreach (IModelItem item in compounfMember1D.GroupMembers)
				{
					// Each group member is cast to IDesignMember, and each of its members to
					// IMember1D, before use.
					IDesignMember designMember123 = item as IDesignMember;
					foreach (IModelItem designMemberMemberItem in designMember123.Members)
					{
						IMember1D member1D = designMemberMemberItem as IMember1D;
						int countMem = member1D.Elements1D.Count;
						bool isSteelMem = member1D.Elements1D.All(e => e.CrossSectionBegin.Components.Items[0].Material is IMatSteel && e.CrossSectionEnd.Components.Items[0].Material is IMatSteel);
						// A member counts as steel only if the first cross-section component at
						// both ends of every element is IMatSteel; one non-steel element marks
						// every descriptor of this member as non-steel.
						for (int i = 0; i < countMem; i++)
						{
							IElement1D element1D = member1D.Elements1D[i];
							if (i == 0)
							{
								System.Windows.Media.Media3D.Vector3D vector = default;
								double alfa = 0;
								double beta = 0;
								// In both GetAngles calls the first point is the element's far end
								// (the OuterPoint) and the second is the node, so the start and
								// end descriptors of one element get their angles from opposite
								// directions.
								ConnectedBeamTools.GetAngles(element1D.LineSegment.EndPoint, element1D.LineSegment.StartPoint, ref vector, ref alfa, ref beta);
								ConnectedElementDescriptor connectedElementBegin = new ConnectedElementDescriptor(designMember123)
								{
									Node = element1D.LineSegment.StartPoint,
									Member1D = member1D,
									MemberType = compounfMember1D.MemberType,
									NodeId = (element1D.LineSegment.StartPoint as IModelItem).Id,
									ElementAfterNode = element1D,
									DirVect = vector,
									Alpha = alfa,
									Beta = beta,
									OuterPoint = element1D.LineSegment.EndPoint.ToMediaPoint(),
									LCS = element1D.GetLcsOnPosition(0),
									IsSteel = isSteelMem
								};
								connectedElementDescriptors.Add(connectedElementBegin);
							}
							ConnectedElementDescriptor connectedElementDescriptor = new ConnectedElementDescriptor(designMember123)
							{
								Node = element1D.LineSegment.EndPoint,
								Member1D = member1D,
								MemberType = compounfMember1D.MemberType,
								NodeId = (element1D.LineSegment.EndPoint as IModelItem).Id,
								ElementBeforeNode = element1D
							};
							System.Windows.Media.Media3D.Vector3D vector2 = default;
							double alfa2 = 0;
							double beta2 = 0;
							ConnectedBeamTools.GetAngles(element1D.LineSegment.StartPoint, element1D.LineSegment.EndPoint, ref vector2, ref alfa2, ref beta2);
							connectedElementDescriptor.DirVect = vector2;
							connectedElementDescriptor.Alpha = alfa2;
							connectedElementDescriptor.Beta = beta2;
							connectedElementDescriptor.LCS = element1D.GetLcsOnPosition(0);
							connectedElementDescriptor.IsSteel = isSteelMem;
							connectedElementDescriptor.OuterPoint = element1D.LineSegment.StartPoint.ToMediaPoint();
							// An end node followed by another element of the same member is an
							// interior node. It records that next element and is marked IsInside;
							// the member's last end node is not.
							if (i + 1 < countMem)
							{
								connectedElementDescriptor.ElementAfterNode = member1D.Elements1D[i + 1];
								connectedElementDescriptor.IsInside = true;
							}
							connectedElementDescriptors.Add(connectedElementDescriptor);
						}
					}
				}
			}
			// Sorting by NodeId makes all descriptors of one node contiguous, which the grouping
			// loop below depends on. The order within one node is not fixed.
			connectedElementDescriptors.Sort((ConnectedElementDescriptor v1, ConnectedElementDescriptor v2) => (v1.NodeId < v2.NodeId) ? (-1) : ((v1.NodeId > v2.NodeId) ? 1 : 0));
			int countDesMemb = connectedElementDescriptors.Count;
			int j = 0;
			// Each pass consumes all descriptors of one node, so j always moves on to the next
			// node.
			while (j < countDesMemb)
			{
				// A node becomes a connection only if its first descriptor is steel and none of
				// the following ones at the same node is non-steel. On a non-steel descriptor the
				// inner loop breaks with j still pointing at it. The next pass then takes the else
				// branch and skips the rest of that node.
				if (connectedElementDescriptors[j].IsSteel)
				{
					bool isSteel = true;
					IPoint3D nodePoint = connectedElementDescriptors[j].Node;
					ConnectionDescriptor connectionData = new ConnectionDescriptor();
					connectionData.Node = nodePoint;
					IModelItem mi = connectedElementDescriptors[j].Node as IModelItem;
					// The connection name falls back to the node id when the node has no name; for
					// example, an unnamed node 12 becomes "12".
					connectionData.ConnectionName = string.IsNullOrEmpty(mi.Name) ? (nodePoint as IModelItem).Id.ToString() : mi.Name;
					List<ConnectedElementDescriptor> connectedElements = new List<ConnectedElementDescriptor>();
					connectedElements.Add(connectedElementDescriptors[j]);
					// With a single descriptor in the whole list, j is only advanced by one, which
					// ends the loop.
					if (countDesMemb > 1)
					{
						for (j++; j < countDesMemb && connectedElementDescriptors[j].NodeId == (nodePoint as IModelItem).Id; j++)
						{
							if (!connectedElementDescriptors[j].IsSteel)
							{
								isSteel = false;
								break;
							}
							connectedElements.Add(connectedElementDescriptors[j]);
						}
					}
					else
					{
						j++;
					}
					// The group is attached even when it is rejected, but only all-steel groups
					// are stored. Sorting makes sure each node id is added once.
					connectionData.Add(connectedElements);
					if (isSteel)
					{
						dict.Add((nodePoint as IModelItem).Id, connectionData);
					}
				}
				else
				{
					var skipNodeId = connectedElementDescriptors[j].NodeId;
					for (j++; j < countDesMemb && connectedElementDescriptors[j].NodeId == skipNodeId; j++)
					{
					}
				}
			}
			// Marks a connection as a support when a point support sits on its node. Support nodes
			// that have no connection are ignored.
			if (serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IPointSupportNode>(out IContainer<IPointSupportNode> supportNodesContainer))
			{
				foreach (IPointSupportNode pointSupportNode in supportNodesContainer.GetElements().Values)
				{
					if (dict.TryGetValue((pointSupportNode.GeoPoint as IModelItem).Id, out ConnectionDescriptor connectionDescriptor))
					{
						connectionDescriptor.IsSupport = true;
					}
				}
			}
			return dict;
		}

		/// <summary>
		/// Builds descriptors from the model's connection points, keyed by connection point id. It
		/// returns an empty map when the connection-point, 3D-point or design-member container is
		/// missing. The point-on-line container is fetched without checking the result.
		/// </summary>
		private Dictionary<int, ConnectionDescriptor> CreateConnectionsDataFromSM()
		{
			Dictionary<int, ConnectionDescriptor> dict = new Dictionary<int, ConnectionDescriptor>();

			if (!serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out IContainer<IConnectionPoint> conPntContainer))
			{
				return dict;
			}

			if (!serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IPoint3D>(out IContainer<IPoint3D> point3DContainer))
			{
				return dict;
			}
			serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IPointOnLine>(out IContainer<IPointOnLine> pointOnLineContainer);

			if (!serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IDesignMember>(out IContainer<IDesignMember> designMemberContainer))
			{
				return dict;
			}
			// Collects the ids of the points that carry supports, so each connection can be
			// flagged by its node id.
			List<int> supportNodes = new List<int>();
			if (serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IPointSupportNode>(out IContainer<IPointSupportNode> supportNodesContainer))
			{
				foreach (IPointSupportNode supportNode in supportNodesContainer.GetElements().Values)
				{
					supportNodes.Add((supportNode.GeoPoint as IModelItem).Id);
				}
			}

			// Connection points whose node no longer exists are collected here and removed after
			// the loop, not while the container's elements are being enumerated.
			List<IConnectionPoint> toRemove = new List<IConnectionPoint>();
			foreach (KeyValuePair<int, IConnectionPoint> conPnt in conPntContainer.GetElements())
			{
				IConnectionPoint existConPnt = conPnt.Value;
				IPoint3D point;
				if (existConPnt.Node is IPointOnLine)
				{
					if(!pointOnLineContainer.GetElements().TryGetValue((existConPnt.Node as IModelItem).Id, out IPointOnLine p3))
					{
						toRemove.Add(existConPnt);
						continue;
					}
					point = p3;
				}
				else
				{
					if(!point3DContainer.GetElements().TryGetValue((existConPnt.Node as IModelItem).Id, out IPoint3D p3))
					{
						toRemove.Add(existConPnt);
						continue;
					}
					point = p3;
				}
				ConnectionDescriptor data = new ConnectionDescriptor();
				// Node keeps the connection point's own node object. ConnectionPointId and
				// NodeName come from the container point with that id, so ConnectionPointId holds
				// a node id, not the dictionary key.
				data.Node = existConPnt.Node;
				data.ConnectionPointId = (point as IModelItem).Id;
				data.NodeName = (point as IModelItem).Name;
				data.ConnectionName = string.IsNullOrEmpty((existConPnt as IModelItem).Name) ? (data.Node as IModelItem).Id.ToString() : (existConPnt as IModelItem).Name;
				if (existConPnt.ConnectedMembers != null)
				{
					foreach (IConnectedMember conMemb in existConPnt.ConnectedMembers)
					{
						// Connected members whose design member is missing are dropped from the
						// descriptor.
						if (designMemberContainer.GetElements().TryGetValue(conMemb.DesignMember.Id, out IDesignMember designMember123))
						{
							ConnectedDesignMember designMember = new ConnectedDesignMember(designMember123);
							designMember.IsContinuos = conMemb.IsContinuous;
							data.DesignMembers.Add(designMember);
						}
					}
					// When members were dropped, they are also removed from the model's connection
					// point and it is modified, so reading the connections prunes the model.
					if (existConPnt.ConnectedMembers.Count != data.DesignMembers.Count)
					{
						List<IConnectedMember> conMembRemove = new List<IConnectedMember>();
						foreach (IConnectedMember conMemb in existConPnt.ConnectedMembers)
						{
							if (!data.DesignMembers.Any(x => x.DesignMemberId == conMemb.DesignMember.Id))
							{
								conMembRemove.Add(conMemb);
							}
						}
						foreach (var item  in conMembRemove)
						{
							existConPnt.ConnectedMembers.Remove(item);
						}

						(existConPnt as IModelItem).Modify();
					}
				}

				if (supportNodes.Contains((existConPnt.Node as IModelItem).Id))
				{
					data.IsSupport = true;
				}
				dict.Add((existConPnt as IModelItem).Id, data);
			}
			foreach (var item in toRemove)
			{
				conPntContainer.Remove(item);
			}
			// Refresh(false) runs even when nothing was removed.
			conPntContainer.Refresh(false);

			return dict;
		}

		/// <summary>
		/// Matches nodeIdParam against ConnectionPointId, which holds the node's point id, and
		/// takes the first descriptor found.
		/// </summary>
		public UnsignedLongParam GetTopologyCode(IntParam nodeIdParam)
		{
			IConnectionTopology conTop = ReadConnDescriptorsFromModel().Values.FirstOrDefault(d => d.ConnectionPointId == nodeIdParam.Value).GetTopology();
			return new UnsignedLongParam
			{
				Value = conTop.TopologyCode
			};
		}


		/// <summary>
		/// A new SM descriptor provider and ConProjFactory are created on each call, so no state
		/// carries over between exports.
		/// </summary>
		public byte[] GetResultsTo_csv(List<int> selectedNodes)
		{
			IConDescriptorProvider conDescriptorProvider = null;
			conDescriptorProvider = new ConDescriptorProviderSM(serviceInputParam);

			ConProjFactory transform = new ConProjFactory(serviceInputParam, conDescriptorProvider);
			return transform.GetResultsTo_csv(selectedNodes);
		}

		/// <summary>
		/// Forwards to the overload below with codeEditionData set to null.
		/// </summary>
		public byte[] GetConnectionProject(List<int> selectedNodes, byte[] connTempBuff)
		{
			return GetConnectionProject(selectedNodes, connTempBuff, null);
		}

		/// <summary>
		/// Passes null for the import settings, open model and picture, so only the selected nodes,
		/// the template buffer and the code edition reach the factory.
		/// </summary>
		public byte[] GetConnectionProject(List<int> selectedNodes, byte[] connTempBuff, GALVENO.CodeEditionData codeEditionData = null)
		{
			IConDescriptorProvider conDescriptorProvider = null;
			conDescriptorProvider = new ConDescriptorProviderSM(serviceInputParam);

			ConProjFactory transform = new ConProjFactory(serviceInputParam, conDescriptorProvider);

			return transform.GetConnectionProject(selectedNodes, null, connTempBuff, null, null, codeEditionData);
		}

		/// <summary>
		/// The complete overload: every argument is passed through to
		/// ConProjFactory.GetConnectionProject unchanged.
		/// </summary>
		public byte[] GetConnectionProject(List<int> selectedNodes, OpenModel.Connection.IdeaConImportSettings importSettings, byte[] connTempBuff, OpenModel.OpenModel openModel, MemoryStream picture, GALVENO.CodeEditionData codeEditionData = null)
		{
			IConDescriptorProvider conDescriptorProvider = null;
			conDescriptorProvider = new ConDescriptorProviderSM(serviceInputParam);

			ConProjFactory conProjFactory = new ConProjFactory(serviceInputParam, conDescriptorProvider);
			return conProjFactory.GetConnectionProject(selectedNodes, importSettings, connTempBuff, openModel, picture, codeEditionData);
		}

		/// <summary>
		/// Builds the connection data contract instead of a packed project, passing null for the
		/// open model argument.
		/// </summary>
		public ConDataContract GetConnectionData(List<int> selectedNodes, OpenModel.Connection.IdeaConImportSettings importSettings, byte[] connTempBuff, GALVENO.CodeEditionData codeEditionData = null)
		{
			IConDescriptorProvider conDescriptorProvider = null;
			conDescriptorProvider = new ConDescriptorProviderSM(serviceInputParam);

			ConProjFactory conProjFactory = new ConProjFactory(serviceInputParam, conDescriptorProvider);
			return conProjFactory.CreateConDataContract(selectedNodes, importSettings, connTempBuff, null, codeEditionData);
		}

	}
}
