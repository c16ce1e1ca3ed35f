/*
 * Builds connection descriptors from a structural model's container storage: each records a
 * connection node, a name, a support flag and the design members meeting there. The first
 * constructor scans every connection point once, stores one light descriptor per connection point
 * id and edits the model as it goes: it removes connection points whose node cannot be resolved
 * and drops connected members that have no usable design member. GetConnectionDescriptor looks up
 * a light descriptor and expands it through CreateDetailedConDescriptor. That method walks each
 * design member's 1D elements to find which ones start, end or pass near the connection node, and
 * gives each a local coordinate system that includes element eccentricity. The second constructor
 * takes prebuilt light descriptors and leaves the structural model unset, so check-member lookups
 * are skipped later.
 */
namespace SyneLin.BimToConnections.Service;

using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using GALVENO.Common.CheckMember;
using GALVENO.Common.Tools;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using SyneLin.BimToConnections.Service;
using PrideZa.Diagnostics;
using StructuralModelTools;
using Media3D = System.Windows.Media.Media3D;

/// <summary>
/// Class for reading connection descriptors from STM.
/// </summary>
public class ConDescriptorProviderSM : IConDescriptorProvider
{        
    /// <summary>
    /// Light descriptors keyed by connection point id, filled once by either constructor and read
    /// only by GetConnectionDescriptor; both ways of filling it throw on a duplicate key.
    /// </summary>
    private Dictionary<int, ConnectionDescriptor> lightElementDescriptorDict;

    /// <summary>
    /// Assigned only by the first constructor; with the second constructor it stays null.
    /// </summary>
    private IServiceInputParam serviceInputParam;

    /// <summary>
    /// Every container lookup in this class goes through this storage, so both constructors must
    /// set it before any descriptor is built.
    /// </summary>
    private IContainerStorage ContStorage { get; set; }

    /// <summary>
    /// Null when the second constructor is used; GetConnectedElements1D then skips the check-member
    /// lookup and every element gets Member1DType.Standard.
    /// </summary>
    private IStructuralModel StructModel { get; set; }

    private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("bimtoconnections.condescriptorprovider");

    /// <summary>
    /// Initializes a new instance of the <see cref="ConDescriptorProviderSM"/> class.
    /// </summary>
    /// <param name="serviceInputParam">Input parameters for service.</param>
    public ConDescriptorProviderSM(IServiceInputParam serviceInputParam)
    {
        // StructModel and ContStorage must be assigned before the scan below, because
        // CreateConnectionsDataFromSM reads ContStorage directly.
        this.serviceInputParam = serviceInputParam;
        this.StructModel = serviceInputParam.StructuralModel;
        this.ContStorage = serviceInputParam.StructuralModel.ContainerStorage;
        // The scan runs eagerly here and can change the model: bad connection points are removed
        // and surplus connected members are trimmed from their connection points.
        this.lightElementDescriptorDict = this.CreateConnectionsDataFromSM();

        // An empty result is not treated as an error; it is only logged, and any later
        // GetConnectionDescriptor call will throw for every id.
        if (!this.lightElementDescriptorDict.Any())
        {
            ideaLogger.LogDebug("Passed structural model doesn't include any connection");
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ConDescriptorProviderSM"/> class.
    /// </summary>
    /// <param name="containerStorage">Container storage.</param>
    /// <param name="lightConnectionDescriptors">List of connection descriptors.</param>
    public ConDescriptorProviderSM(IContainerStorage containerStorage, IEnumerable<ConnectionDescriptor> lightConnectionDescriptors)
    {
        this.ContStorage = containerStorage;
        // Enumerable.ToDictionary throws ArgumentException if two input descriptors share a
        // ConnectionPointId; StructModel is deliberately left untouched here and remains null.
        this.lightElementDescriptorDict = lightConnectionDescriptors.ToDictionary(t => t.ConnectionPointId, t => t);
    }

    /// <inheritdoc/>
    public bool GetConnectionDescriptor(int connectionId, out ConnectionDescriptor conDescriptor, out string connectionName)
    {
        ideaLogger.LogDebug($"GetConnectionDescriptor started for connectionId = {connectionId}");

        // An unknown id throws InvalidOperationException instead of returning false, so the method
        // only ever returns true.
        if (!this.lightElementDescriptorDict.TryGetValue(connectionId, out var lightConDescriptor))
        {
            ideaLogger.LogDebug($"Missing connection descriptor for connection id = '{connectionId}'");
            throw new InvalidOperationException($"Can not create connection id = '{connectionId}'");
        }

        // The detailed descriptor is rebuilt from the model geometry on every call; nothing is
        // cached between calls.
        conDescriptor = this.CreateDetailedConDescriptor(lightConDescriptor);
        // The name is taken from the light descriptor, not from the detailed one.
        connectionName = lightConDescriptor.ConnectionName;

        //copy some stuff from the light version

        foreach (ConnectedDesignMember lightDmDesc in lightConDescriptor.DesignMembers)
        {
            // Light members without an original model id have nothing to carry over.
            if (String.IsNullOrEmpty(lightDmDesc.OriginalModelId))
                continue;

            //find corresponding design member - could become ambiguous, but it's not problem - it's just good for debugging

            ConnectedDesignMember dmDesc = conDescriptor.DesignMembers.FirstOrDefault(dm => dm.Id == lightDmDesc.Id);
            // Matching is by Id; when no detailed member matches, that original model id is simply
            // not carried over.
            if (dmDesc != null)
            {
                dmDesc.OriginalModelId = lightDmDesc.OriginalModelId;
            }
        }

        return true;
    }

    /// <summary>
    /// Create connection descriptor with minimal data.
    /// </summary>
    /// <param name="memContContent">Dictionary of members (id of member and member).</param>
    /// <param name="cpt">Connection point.</param>
    /// <param name="node">Node.</param>
    /// <returns>New instance of <see cref="ConnectionDescriptor"/>.</returns>
    public static ConnectionDescriptor CreateLightConDescriptor(IReadOnlyDictionary<int, IDesignMember> memContContent, IConnectionPoint cpt, IPoint3D node)
    {
        // Builds the same light descriptor as the loop body in CreateConnectionsDataFromSM, but
        // without removing unmatched members from the connection point and without setting the
        // support flag.
        ConnectionDescriptor conDescriptor = new ConnectionDescriptor();

        conDescriptor.Node = node;
        conDescriptor.NodeName = (node as IModelItem).Name;
        // An unnamed connection point falls back to its node's id as text; for example, an unnamed
        // point on node 17 gets the connection name "17".
        conDescriptor.ConnectionName = string.IsNullOrEmpty((cpt as IModelItem).Name) ? (node as IModelItem).Id.ToString() : (cpt as IModelItem).Name;

        if (cpt.ConnectedMembers != null)
        {
            foreach (IConnectedMember conMemb in cpt.ConnectedMembers)
            {
                // A connected member is kept only if its design member id is present in
                // memContContent and that design member has at least one member; anything else is
                // silently skipped.
                if (memContContent.TryGetValue(conMemb.DesignMember.Id, out var conMemContGroup) && conMemContGroup.Members.Any())
                {
                    ConnectedDesignMember dmDesc =
                        new ConnectedDesignMember(conMemContGroup)
                        {
                            IsContinuos = conMemb.IsContinuous,
                            IsBearingMember = conMemb.BearingMember,
                            OriginalModelId = conMemb.OriginalModelId
                        };

                    conDescriptor.DesignMembers.Add(dmDesc);
                }
            }
        }

        // If cpt.ConnectedMembers is null, the descriptor is returned with no design members.
        return conDescriptor;
    }

    /// <summary>
    /// Create connection descriptor for models in STM.
    /// </summary>
    /// <returns>List of connection descriptors.</returns>
    private Dictionary<int, ConnectionDescriptor> CreateConnectionsDataFromSM()
    {
        // Keyed by the connection point's model item id; an empty dictionary is returned when any
        // required container is missing.
        Dictionary<int, ConnectionDescriptor> resultDict = new Dictionary<int, ConnectionDescriptor>();

        // Connection points, 3D nodes and design members are all required; if any one of these
        // three containers is absent, the scan stops with an empty result.
        if (!ContStorage.TryGetContainer<IConnectionPoint>(out IContainer<IConnectionPoint> connPtContainer))
        {
            var msg = "Structural model doesn't include any connections - missing container IConnectionPoint";
            ideaLogger.LogDebug(msg);
            return resultDict;
        }

        if (!ContStorage.TryGetContainer<IPoint3D>(out IContainer<IPoint3D> nodeContainer))
        {
            string msg = "Structural model doesn't include any connections - missing container IPoint3D";
            ideaLogger.LogDebug(msg);
            return resultDict;
        }

        // The point-on-line container is optional; when it is missing, pointOnlineContainer is
        // null and every connection point sitting on a point-on-line node is rejected below.
        ContStorage.TryGetContainer<IPointOnLine>(out IContainer<IPointOnLine> pointOnlineContainer);

        if (!ContStorage.TryGetContainer<IDesignMember>(out IContainer<IDesignMember> memContContainer))
        {
            string msg = "Structural model doesn't include any connections - missing container IDesignMember";
            ideaLogger.LogDebug(msg);
            return resultDict;
        }

        // Design members are looked up by id from this dictionary for every connected member of
        // every connection point.
        IReadOnlyDictionary<int, IDesignMember> memContContent = memContContainer.GetElements();

        // Holds the ids of the geometric points used by point supports; a connection is flagged as
        // a support when its node id appears here.
        List<int> nodeSupportIds = new List<int>();

        if (ContStorage.TryGetContainer<IPointSupportNode>(out IContainer<IPointSupportNode> supportNodeCont))
        {
            foreach (var suNod in supportNodeCont)
            {
                nodeSupportIds.Add((suNod.GeoPoint as IModelItem).Id);
            }
        }

        // Connection points whose node cannot be resolved are collected here and removed from the
        // container only after the loop finishes.
        List<IConnectionPoint> badCps = new List<IConnectionPoint>();
        foreach (var cptKeyValue in connPtContainer.GetElements())
        {
            IConnectionPoint cpt = cptKeyValue.Value;
            IPoint3D node = null;

            // Nodes that lie on a line are resolved from their own container by id, and the
            // resolved instance becomes the descriptor's node.
            if (cpt.Node is IPointOnLine)
            {
                if (pointOnlineContainer == null || !pointOnlineContainer.GetElements().TryGetValue((cpt.Node as IModelItem).Id, out IPointOnLine nodeWithOnLine))
                {
                    badCps.Add(cpt); //remove cp with missing node
                    continue;
                }

                node = nodeWithOnLine;
            }
            else
            {
                // Ordinary nodes are resolved by id from the IPoint3D container, so the descriptor
                // holds the container's instance rather than cpt.Node itself.
                if (!nodeContainer.GetElements().TryGetValue((cpt.Node as IModelItem).Id, out node))
                {
                    badCps.Add(cpt); //remove cp with missing node
                    continue;
                }
            }

            ConnectionDescriptor conDescriptor = new ConnectionDescriptor();

            conDescriptor.Node = node;
            conDescriptor.NodeName = (node as IModelItem).Name;
            // Same naming rule as CreateLightConDescriptor: the connection point's name, or the
            // node id when the name is empty.
            conDescriptor.ConnectionName = string.IsNullOrEmpty((cpt as IModelItem).Name) ? (node as IModelItem).Id.ToString() : (cpt as IModelItem).Name;

            if (cpt.ConnectedMembers != null)
            {
                foreach (IConnectedMember conMemb in cpt.ConnectedMembers)
                {
                    // Design members that are missing from the container, or that have no members,
                    // produce no descriptor entry; the count check below detects this.
                    if (memContContent.TryGetValue(conMemb.DesignMember.Id, out IDesignMember conMemContGroup) && conMemContGroup.Members.Any())
                    {
                        ConnectedDesignMember dmDesc =
                            new ConnectedDesignMember(conMemContGroup)
                            {
                                IsContinuos = conMemb.IsContinuous,
                                IsBearingMember = conMemb.BearingMember,
                                OriginalModelId = conMemb.OriginalModelId
                            };

                        conDescriptor.DesignMembers.Add(dmDesc);
                    }
                }

                // A count mismatch means some connected members were skipped. For example, 3
                // connected members with one unknown design member give 2 descriptor entries, and
                // that one member is then removed from the connection point so the model matches
                // the descriptor.
                if (cpt.ConnectedMembers.Count != conDescriptor.DesignMembers.Count)
                {                   

                    List<IConnectedMember> missingMember = new List<IConnectedMember>();
                    foreach (IConnectedMember conMemb in cpt.ConnectedMembers)
                    {
                        // Matching is by DesignMemberId; every connected member whose design
                        // member produced no entry is collected.
                        if (!conDescriptor.DesignMembers.Any(x => x.DesignMemberId == conMemb.DesignMember.Id))
                        {
                            missingMember.Add(conMemb);
                        }
                    }

                    foreach (IConnectedMember cm in missingMember)
                    { 
                        // Removal runs over a separate list, so cpt.ConnectedMembers is not
                        // changed while it is being enumerated.
                        cpt.ConnectedMembers.Remove(cm); 
                    }

                    (cpt as IModelItem).Modify();
                }
            }

            // The support test uses the id of cpt.Node, which equals the resolved node's id
            // because the node was looked up by that id.
            if (nodeSupportIds.Contains((cpt.Node as IModelItem).Id))
            {
                conDescriptor.IsSupport = true;
            }

            // Dictionary.Add throws if two connection points share a model item id.
            resultDict.Add((cpt as IModelItem).Id, conDescriptor);
        }

        foreach (var cp in badCps)
            connPtContainer.Remove(cp);

        
        // Refresh runs after all removals, even when nothing was removed.
        connPtContainer.Refresh(false);

        ideaLogger.LogInformation($"{resultDict.Count} connection descriptors were created");
        return resultDict;
    }

    /// <summary>
    /// Create connection descriptor.
    /// </summary>
    /// <param name="lightConDescriptor">Input connection descriptor.</param>
    /// <returns>New instance of <see cref="ConnectionDescriptor"/>.</returns>
    public ConnectionDescriptor CreateDetailedConDescriptor(ConnectionDescriptor lightConDescriptor)
    {
        // Expands a light descriptor into per-element data: node, name and support flag are
        // copied, then each design member is turned into connected element descriptors.
        ideaLogger.LogDebug($"CreateDetailedConDescriptor started for connectionId = {lightConDescriptor?.ConnectionPointId}");

        ConnectionDescriptor resultDesc = new ConnectionDescriptor();
        List<ConnectedElementDescriptor> conElemDescList = new List<ConnectedElementDescriptor>();
        resultDesc.Node = lightConDescriptor.Node;
        resultDesc.ConnectionName = lightConDescriptor.ConnectionName;
        resultDesc.IsSupport = lightConDescriptor.IsSupport;

        // standard containers
        if (!ContStorage.TryGetContainer<IDesignMember>(out var memContContainer))
        {
            ideaLogger.LogDebug("CreateDetailedConDescriptor - missing container IDesignMember");
            // A missing design-member or node container yields null instead of a descriptor.
            return null;
        }

        if (!ContStorage.TryGetContainer<IPoint3D>(out var nodeContainer))
        {
            ideaLogger.LogDebug("CreateDetailedConDescriptor - missing container IPoint3D");
            return null;
        }

        // All distance and eccentricity calculations below are measured against this node.
        var connectionNode = resultDesc.Node;

        // this will have only designmembers that are ok for us
        var conMemContFinal = new Dictionary<int, ConnectedDesignMember>();
        var connMemberIds = new HashSet<int>(); //because in joint with two continuos DM I want to accept 1 plus npr apply 2-gust

        foreach (var lightDmDesc in lightConDescriptor.DesignMembers)
        {
            ideaLogger.LogDebug($"CreateDetailedConDescriptor starting lightDmDesc {lightDmDesc.DesignMemberId}, IsContinuos = {lightDmDesc.IsContinuos}");

            // A design member listed twice in the light descriptor is processed only once; the
            // first occurrence wins.
            if (connMemberIds.Contains(lightDmDesc.DesignMemberId))
            {
                ideaLogger.LogDebug($"CreateDetailedConDescriptor - skipping duplicated DM {lightDmDesc.DesignMemberId}");
                continue;
            }

            connMemberIds.Add(lightDmDesc.DesignMemberId);

            var conMemContGroup = memContContainer.GetValue(lightDmDesc.DesignMemberId);
            // Filled by GetConnectedElements1D with (node id, distance to the connection node) for
            // every element end that is not the connection node; used as the fallback source when
            // no element touches the node.
            List<Tuple<int, double>> memberNodesWithDist = new List<Tuple<int, double>>();

            // Passed by ref and shared across all elements of this design member. Descriptors
            // created before a non-steel section is met keep IsSteel true, because the value is
            // copied when each descriptor is created.
            bool isSteel = true;

            // Elements are matched to the connection by this node id, not by coordinates.
            int conPointNodeId = ((IModelItem)resultDesc.Node).Id;
            List<ConnectedElementDescriptor> connectedElements = this.GetConnectedElements1D(
                         connectionNode,
                         conPointNodeId,
                         conMemContGroup,
                         lightDmDesc.IsBearingMember,
                         ref memberNodesWithDist,
                         ref isSteel);

            
            // No element of this design member starts or ends at the connection node id, so the
            // node must be found geometrically.
            if (connectedElements.Count < 1) // Error of geomentry unification calculation
            {
                // No element ends were recorded at all, so the design member has no usable
                // geometry and processing stops with an exception.
                if (memberNodesWithDist.Count < 1)
                {
                    //Logging
                    ideaLogger.LogDebug($"CreateDetailedConDescriptor - wrong geometry");

                    throw new ArgumentException();
                }

                // For a continuous member the connection node may sit at an element end or part
                // way along an element, so both the nearest end node and the nearest perpendicular
                // projection are computed and compared.
                if (lightDmDesc.IsContinuos)
                {
                    //Find the nearest node
                    GetNearestNode(connectionNode, conMemContGroup, out double minDistance, out IPoint3D closestNode);

                    //compute eccentricity as the localization offset from local element node to the node in the line segment

                    double distanceFromElementNodeToNearestNode = double.PositiveInfinity;      //We are looking for the nodes closest to the connectionNode 
                    // These track the element whose projection lies closest to the connection
                    // node, along with that projection and the offset vector to it.
                    IMember1D minMember = null;
                    IElement1D minElement = null;
                    Point3D nearestPointOnLineSegment = new Point3D();
                    Media3D.Vector3D eccentricity = new Media3D.Vector3D(0, 0, 0);   //anchor offset in CPPoint
                    Plane3D connectionPointPlane = new Plane3D { PointOnPlane = connectionNode.ToMediaPoint() };

                    var neighborMember = (IMember1D)null;
                    var neighborElement = (IElement1D)null;

                    // Elements that start at closestNode become connected*, and elements that end
                    // there become neighbor*. The comparison is by reference, and if several
                    // elements match, the last one wins.
                    var connectedMember = (IMember1D)null;
                    var connectedElement = (IElement1D)null;

                    foreach (IMember1D member in conMemContGroup.Members.OfType<IMember1D>())
                    {
                        foreach (IElement1D element in member.Elements1D)
                        {
                            if (!(element.LineSegment is ILineSegment3D lineSegment))
                                continue;

                            if (lineSegment.StartPoint == closestNode)
                            {
                                connectedElement = element;
                                connectedMember = member;
                            }
                            else if (lineSegment.EndPoint == closestNode)
                            {
                                neighborElement = element;
                                neighborMember = member;
                            }

                            // The segment direction is normalised so it can serve as the normal of
                            // a plane through the connection node.
                            Media3D.Vector3D direction = lineSegment.EndPoint.ToMediaPoint() - lineSegment.StartPoint.ToMediaPoint();
                            direction.Normalize();

                            //establish plane defined with the connectionNode (CP) -- parallel with line segment (element)
                            connectionPointPlane.NormalVector = direction;

                            // get intersection of the element with plane defined with this
                            var pointOnLineSegment = connectionPointPlane.GetIntersection(lineSegment);
                            // The intersection is the point where the element's segment crosses
                            // the plane through the node perpendicular to it, so dist is the
                            // node's perpendicular distance from that element.
                            double dist = Math.Abs((pointOnLineSegment - connectionPointPlane.PointOnPlane).Length);

                            // Only a strictly smaller distance replaces the current best, so among
                            // equal distances the first element found is kept.
                            if (dist < distanceFromElementNodeToNearestNode)
                            {
                                eccentricity = pointOnLineSegment - connectionPointPlane.PointOnPlane;
                                nearestPointOnLineSegment = new Point3D() { X = pointOnLineSegment.X, Y = pointOnLineSegment.Y, Z = pointOnLineSegment.Z };
                                distanceFromElementNodeToNearestNode = dist;
                                minMember = member;
                                minElement = element;
                            }
                        }
                    }

                    // minElement stays null when no element has a 3D line segment; in that case no
                    // element descriptor is added for this design member.
                    if (minElement is not null)
                    {
                        // get IsSteel from element
                        if (!(minElement.CrossSectionBegin.Components.Items[0].Material is IMatSteel))
                        {
                            isSteel = false;
                        }

                        if (!(minElement.CrossSectionEnd.Components.Items[0].Material is IMatSteel))
                        {
                            isSteel = false;
                        }

                        // If the nearest end node is no farther than the nearest projection, the
                        // node is treated as lying at that end node. For example, an end node 0.5
                        // away and a projection 0.2 away selects the inside branch below instead.
                        if (minDistance < (distanceFromElementNodeToNearestNode + 0.0001)) // add a bit to avoid small misses in distance comparison; theese are typically different only in 0.000xx mm
                        {
                            // The eccentricity found during the projection search is replaced by
                            // the vector from the connection node to the chosen end node.
                            eccentricity = GeomOperation.Subtract(closestNode, connectionNode).ToMediaVector();
                            
                            // Set LCS in local element node
                            if (connectedElement is not null)
                            {
                                // Describes the element leaving the end node. NodeId -1 marks a
                                // node that was found geometrically rather than by id, and the LCS
                                // comes from minElement at its start.
                                ConnectedElementDescriptor leftElement = new ConnectedElementDescriptor(conMemContGroup)
                                {
                                    Node = closestNode,
                                    Member1D = connectedMember,
                                    NodeId = -1,
                                    ElementBeforeNode = connectedElement, 
                                    MemberType = Member1DType.Standard,
                                    IsDefinedByLcs = true,
                                    LCS = GetElementLcsWithEccentricity(minElement, 0), //in left node. it is i: 0
                                    RotationRx = connectedElement.RotationRx,
                                    IsSteel = isSteel,
                                    OuterPoint = minElement.LineSegment.EndPoint.ToMediaPoint(),
                                    ElementAfterNode = neighborElement,
                                    IsInside = false,
                                    IsBearingMember = lightDmDesc.IsBearingMember,
                                    Eccentricity = eccentricity
                                };

                                leftElement.DirVect = leftElement.LCS.AxisX.ToMediaVector();
                                connectedElements.Add(leftElement);
                            }

                            // for neighbor Element Set LCS in right node (behind node)
                            if (neighborElement is not null) // if not then LCS is set only for left element node
                            {
                                // in right node. it is i: 1
                                ConnectedElementDescriptor rightElement = new ConnectedElementDescriptor(conMemContGroup)
                                {
                                    Node = closestNode,
                                    Member1D = neighborMember,
                                    NodeId = -1,
                                    ElementBeforeNode = neighborElement,
                                    MemberType = Member1DType.Standard,
                                    IsDefinedByLcs = true,
                                    LCS = GetElementLcsWithEccentricity(minElement, 1),
                                    RotationRx = neighborElement.RotationRx,
                                    IsSteel = isSteel,
                                    OuterPoint = minElement.LineSegment.EndPoint.ToMediaPoint(),
                                    ElementAfterNode = null, // it is last element
                                    IsInside = false,
                                    IsBearingMember = lightDmDesc.IsBearingMember,
                                    Eccentricity = eccentricity
                                };

                                rightElement.DirVect = rightElement.LCS.AxisX.ToMediaVector();
                                connectedElements.Add(rightElement);
                            }
                        }
                        else
                        {
                            // The node lies part way along minElement, so the projected point
                            // becomes the node and IsInside is true.
                            ConnectedElementDescriptor insideElement = new ConnectedElementDescriptor(conMemContGroup)
                            {
                                Node = nearestPointOnLineSegment,
                                Member1D = minMember,
                                NodeId = -1,
                                ElementBeforeNode = minElement,
                                MemberType = Member1DType.Standard,
                                IsDefinedByLcs = true,
                                LCS = GetElementLcsWithEccentricity(minElement, 0),
                                RotationRx = minElement.RotationRx,
                                IsSteel = isSteel,
                                OuterPoint = minElement.LineSegment.EndPoint.ToMediaPoint(),
                                ElementAfterNode = null, // it is last element
                                IsInside = true,
                                IsBearingMember = lightDmDesc.IsBearingMember,
                                Eccentricity = eccentricity
                            };

                            insideElement.DirVect = insideElement.LCS.AxisX.ToMediaVector();
                            connectedElements.Add(insideElement);
                        }
                    }
                }
                else
                {
                    // take closest node and compute again - the eccentricity will be now in connectionNode
                    memberNodesWithDist.Sort(ComparisonHelper.TupleItem2Comparison);
                    var nearestPoint = nodeContainer.GetValue(memberNodesWithDist[0].Item1);
                    // memberNodesWithDist is passed again by ref, so the new search appends to the
                    // same list that was just sorted.
                    connectedElements = this.GetConnectedElements1D(nearestPoint, memberNodesWithDist[0].Item1, conMemContGroup, lightDmDesc.IsBearingMember, ref memberNodesWithDist, ref isSteel);
                    // recompute eccentricity
                    var nearestPointMedia = nearestPoint.ToMediaPoint();
                    // Offset from the real connection node to the substitute node.
                    Media3D.Vector3D difference = nearestPointMedia - connectionNode.ToMediaPoint();

                    // Offsets shorter than 0.0005 are ignored and the elements keep the
                    // eccentricity set by the search. For example, a substitute node 0.01 away
                    // gives every element that 0.01-long vector.
                    if (!difference.Length.IsZero(0.0005))
                    {
                        foreach (var elem in connectedElements)
                        {
                            elem.Eccentricity = difference;
                        }
                    }
                }
            }

            // A continuous member contributes one element if one was found and both if two were
            // found. With more than two, it contributes only the first element that has both a
            // before and an after element, or nothing if none qualifies. A non-continuous member
            // contributes every element found.
            if (lightDmDesc.IsContinuos)
            {
                conMemContFinal.Add(lightDmDesc.DesignMemberId, lightDmDesc);

                if (connectedElements.Count > 0)
                {
                    if (connectedElements.Count < 2)
                    {
                        conElemDescList.Add(connectedElements[0]);
                    }
                    else if (connectedElements.Count == 2)
                    {
                        conElemDescList.AddRange(connectedElements);
                    }
                    else
                    {
                        var elemInsideConPoint = connectedElements.FirstOrDefault(e => e.ElementAfterNode != null && e.ElementBeforeNode != null);
                        if (elemInsideConPoint != null)
                            conElemDescList.Add(elemInsideConPoint);
                    }
                }
            }
            else
            {
                conElemDescList.AddRange(connectedElements);
            }
        }

        // The element descriptors and the continuous design members are handed over together in a
        // single call.
        resultDesc.Add(conElemDescList, conMemContFinal);

        return resultDesc;
    }

    /// <summary>
    /// Determine the closest point of the model from the connection.
    /// </summary>
    /// <param name="point">Point.</param>
    /// <param name="dm">Design member.</param>
    /// <param name="nearestNodeDistance">The 'out' parameter for nearest node distance.</param>
    /// <param name="nearestNode">The 'out' parameter for nearest node.</param>
    private static void GetNearestNode(IPoint3D point, IDesignMember dm, out double nearestNodeDistance, out IPoint3D nearestNode)
    {
        // Both ends of every 3D line segment are checked. A strict comparison keeps the first of
        // equally near ends, and with no segments the result is a null node at infinite distance.
        double minDist = double.PositiveInfinity;
        nearestNode = null;

        // Only members that are IMember1D are considered; any other member types are ignored.
        var element1Ds = dm.Members.OfType<IMember1D>().SelectMany(member1D => member1D.Elements1D);
        foreach (IElement1D element1D in element1Ds)
        {
            if (!(element1D.LineSegment is ILineSegment3D lineSegment))
                continue;

            double distFromPoint = GeomOperation.Distance(lineSegment.StartPoint, point);
            if (distFromPoint < minDist)
            {
                minDist = distFromPoint;
                nearestNode = lineSegment.StartPoint;
            }

            distFromPoint = GeomOperation.Distance(lineSegment.EndPoint, point);
            if (distFromPoint < minDist)
            {
                minDist = distFromPoint;
                nearestNode = lineSegment.EndPoint;
            }
        }
        nearestNodeDistance = minDist;
    }

    /// <summary>
    /// Find connected 1D elements.
    /// </summary>
    /// <param name="connectionPoint">Connection point.</param>
    /// <param name="connectedPointId">Id for connected point.</param>
    /// <param name="dm">Design member.</param>
    /// <param name="isBearingMember">True if is bearing member.</param>
    /// <param name="nodeDistToConPoint">Node distance to connection point.</param>
    /// <param name="isSteel">True if is steel.</param>
    /// <returns>List of connection elements.</returns>
    private List<ConnectedElementDescriptor> GetConnectedElements1D(
    IPoint3D connectionPoint, int connectedPointId, IDesignMember dm,
    bool isBearingMember,
    ref List<Tuple<int, double>> nodeDistToConPoint,
    ref bool isSteel)
    {
        // Matches element ends to connection by node id. It returns a descriptor for each end that
        // matches, and records the distance of every end that does not match in
        // nodeDistToConPoint.
        ideaLogger.LogDebug($"GetConnectedElements1D connectionPoint = {connectionPoint.Format(3)}, DM = {(dm as IModelItem)?.Name} / {(dm as IModelItem)?.Id}, isBearingMember = {isBearingMember}");

        var elements = new List<ConnectedElementDescriptor>();

        // A null design member or a null member list throws here, before any element is read.
        if (dm == null)
        {
            throw new Exception("DesignMember can not be null in ConDescriptorProviderSM!");
        }

        if (dm.Members == null)
        {
            throw new Exception("Members are null in ConDescriptorProviderSM");
        }

        // foreach casts each item of dm.Members to IMember1D, so every member must be a 1D member.
        foreach (IMember1D currentMember in dm.Members)
        {
            ICheckMember cm = null;

            // The check member depends only on dm, yet it is looked up again for every member; it
            // stays null when StructModel is null, which is the case with the second constructor.
            if (dm is not null && StructModel is not null)
            {
                cm = MemberDesignGroupTools.GetCheckMember(StructModel, (IModelItem)dm);
            }

            ideaLogger.LogTrace($"GetConnectedElements1D processing member {((IModelItem)currentMember).Id}");

            var elementsOfMember = currentMember.Elements1D;
            var elementsCount = elementsOfMember.Count;

            // Elements are walked in stored order, because the end-node case below uses the
            // following element in the list as the one after the node.
            for (int i = 0; i < elementsCount; ++i)
            {
                IElement1D currentElement = elementsOfMember[i];

                // Once either end section of any element has non-steel first-component material,
                // isSteel stays false for the rest of the design member.
                if (!(currentElement.CrossSectionBegin.Components.Items[0].Material is IMatSteel))
                {
                    isSteel = false;
                }

                if (!(currentElement.CrossSectionEnd.Components.Items[0].Material is IMatSteel))
                {
                    isSteel = false;
                }

                var firsNodeId = ((IModelItem)currentElement.LineSegment.StartPoint).Id;
                var secndNodeId = ((IModelItem)currentElement.LineSegment.EndPoint).Id;

                // The element starts at the node. Its LCS is taken at position 0, its outer point
                // is its end point, and it is recorded as the element after the node.
                if (firsNodeId == connectedPointId)
                {
                    ConnectedElementDescriptor element = new ConnectedElementDescriptor(dm)
                    {
                        Node = currentElement.LineSegment.StartPoint,
                        Member1D = currentMember,
                        NodeId = firsNodeId,
                        ElementAfterNode = currentElement,
                        MemberType = cm == null ? Member1DType.Standard : (cm as ICompoundCheckMember1D).MemberType,
                        OuterPoint = currentElement.LineSegment.EndPoint.ToMediaPoint(),
                        IsDefinedByLcs = true,
                        LCS = GetElementLcsWithEccentricity(currentElement, 0),
                        RotationRx = currentElement.RotationRx,
                        IsSteel = isSteel,
                        IsBearingMember = isBearingMember
                    };

                    element.DirVect = element.LCS.AxisX.ToMediaVector();
                    ideaLogger.LogTrace($"GetConnectedElements1D  element {(currentElement as IModelItem)?.Id} {firsNodeId} - {firsNodeId} starts in connection point");
                    elements.Add(element);
                }
                else
                {
                    // Unmatched start nodes are recorded with their distance for the nearest-node
                    // fallback in CreateDetailedConDescriptor.
                    double dist = Math.Abs(GeomOperation.Distance(currentElement.LineSegment.StartPoint, connectionPoint));
                    nodeDistToConPoint.Add(new Tuple<int, double>(firsNodeId, dist));
                }

                // The element ends at the node. It is marked as reversed, its LCS is taken at
                // position 1, and its outer point is its start point.
                if (secndNodeId == connectedPointId)
                {
                    ConnectedElementDescriptor element = new ConnectedElementDescriptor(dm)
                    {
                        Node = currentElement.LineSegment.EndPoint,
                        Member1D = currentMember,
                        NodeId = secndNodeId,
                        ElementBeforeNode = currentElement,
                        MemberType = cm == null ? Member1DType.Standard : (cm as ICompoundCheckMember1D).MemberType,
                        IsReverseOrientation = true,
                        IsDefinedByLcs = true,
                        LCS = GetElementLcsWithEccentricity(currentElement, 1),
                        RotationRx = currentElement.RotationRx,
                        IsSteel = isSteel,
                        IsBearingMember = isBearingMember,
                        OuterPoint = currentElement.LineSegment.StartPoint.ToMediaPoint(),
                    };

                    element.DirVect = element.LCS.AxisX.ToMediaVector();

                    ideaLogger.LogTrace($"GetConnectedElements1D  element {((IModelItem)currentElement).Id} ends in connection point");
                    // Add additional data to element
                    if ((i + 1) < elementsCount)
                    {
                        element.ElementAfterNode = currentMember.Elements1D[i + 1];
                        element.IsInside = true;
                        elements.Add(element);
                        break;
                    }
                    else
                    {
                        elements.Add(element);
                    }
                }
                else
                {
                    // Unmatched end nodes are also recorded. Once break has run, the remaining
                    // elements of that member contribute no distances.
                    double dist = Math.Abs(GeomOperation.Distance(currentElement.LineSegment.EndPoint, connectionPoint));

                    ideaLogger.LogTrace($"GetConnectedElements1D  distance of element {((IModelItem)currentElement).Id} from connection point {dist}");

                    nodeDistToConPoint.Add(new Tuple<int, double>(secndNodeId, dist));
                }
            }
        }

        ideaLogger.LogDebug($"GetConnectedElements1D {elements.Count} elements is found");
        return elements;
    }

    /// <summary>
    /// Get element LCS with eccentricity.
    /// </summary>
    /// <param name="elm">Element.</param>
    /// <param name="relativePosition">Relative position.</param>
    /// <returns>New instance of <see cref="IMatrix44"/>.</returns>
    private static IMatrix44 GetElementLcsWithEccentricity(IElement1D elm, double relativePosition)
    {
        // Takes the element's LCS without Rx rotation at a relative position along the element,
        // where 0 is its start and 1 is its end.
        Matrix44 m = elm.GetLcsOnPositionNoRotation(relativePosition) as Matrix44;

        //add eccentricity .. the problem is that this will produce error in AA/GM in case that eccentricity is too great     

        var eccBeg = new Vector3D(elm.EccentricityBeginX, elm.EccentricityBeginY, elm.EccentricityBeginZ);
        var eccEnd = new Vector3D(elm.EccentricityEndX, elm.EccentricityEndY, elm.EccentricityEndZ);

        // Despite the name, this is the plain distance between the begin and end eccentricity
        // vectors.
        var eccSugare = eccBeg.DistanceTo(eccEnd);

        // Only eccentricities that differ by more than 0.003 change the LCS. Equal ones, such as
        // (0, 0.1, 0) at both ends, give a distance of 0 and leave the matrix unchanged.
        if (eccSugare > 0.003)
        {
            double lsLength = GeomOperation.GetLength(elm.LineSegment);
            Vector3D temp, vecY, revy;

            // Get TRRED_eccentricity vector
            Vector3D elemDirect = (eccEnd - eccBeg + new Vector3D(lsLength, 0, 0)).Normalize;

            // Get perpendicular ZVector
            temp = GetPerpendicularZVector(elemDirect);
            // The other two axes are derived from the new direction and the helper vector, so that
            // the helper is never parallel to the direction.
            vecY = (temp * elemDirect).Normalize;
            revy = (elemDirect * vecY).Normalize;

            m = new Matrix44(elemDirect, vecY, revy) * m;  //musi mit bod stejnou pozici (GBA mid)
            // The origin is interpolated between the two eccentricities: position 0 gives eccBeg,
            // position 1 gives eccEnd, and 0.5 gives their midpoint.
            m.Origin = (IPoint3D)(eccBeg + relativePosition * (eccEnd - eccBeg)).ToPoint();
        }

        return m;
    }

    /// <summary>
    /// Get perpendicular Z vector.
    /// </summary>
    /// <param name="x">X vector.</param>
    /// <returns>New instance of <see cref="Vector3D"/>.</returns>
    private static Vector3D GetPerpendicularZVector(Vector3D x)
    {
        // When the direction is within 1e-10 of global +Z or -Z, an X-based helper is returned
        // instead of global Z, which would be parallel to the direction.
        if (x.DirectionZ.IsEqual(1, 1e-10))
        {
            // X-axis is almost pointing downwards -> Z will be left
            return new Vector3D(-1, 0, 0);
        }
        else if (x.DirectionZ.IsEqual(-1, 1e-10))
        {
            // X-axis is almost pointing upwards -> Z will be right
            return new Vector3D(1, 0, 0);
        }
        else
        {
            return new Vector3D(0, 0, 1); // almost always...
        }
    }
}
