/*
 * Builds a finite-element analysis model from a structural model, and meshes planar regions into
 * two-dimensional elements. GenerateAnalysisModel clears the target model, fills it in a fixed
 * sequence of steps (nodes, materials, 2D and 1D elements, links, supports, local systems, loads,
 * tendons) and then commits it. The two mesh methods turn an outline, holes, lines and inner
 * points into 2D polygons and hand them to the quad mesher. They convert the returned vertices and
 * cells into nodes and FemElement2D entries, which are appended to lists the caller owns. New node
 * and element IDs continue from the largest ID already in those lists. A mesh vertex that a
 * point-set comparer matches to an existing point reuses that point's ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Loading;
using CI.Math;
using GALVENO.Common;
using AnalysisModel;
using GALVENO.BasicTypes;
using System.Windows;
using AnalysisModelCreator.Properties;
using WelmeVan;
using IdeaMeshCM2 = WelmeVan.QuadMeshCM2;
using GALVENO.DataModel;
using PrideZa.Diagnostics;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        #region Protected Class Members
        protected Dictionary<int, double> mapThicknessPlateBeams;
        /// <summary>
        /// For each structural material, holds MaterialIso instances keyed by a thickness value.
        /// </summary>
        protected IDictionary<GALVENO.StructModel.Libraries.Material.IMaterial, IDictionary<double, MaterialIso>> mapMaterialsThickness;
        #endregion

        #region Class Members
        /// <summary>
        /// MapTempBindedPoints
        /// Key - Anchorage point Model
        /// Value - Structural point Model
        /// </summary>
        private IDictionary<IPoint3D, IPoint3D> mapTempBindedPointsAmSm; //!< This temporary members maps anchorage points to structural members points
                                                                         /// <summary>
                                                                         /// MapBindedPoints
                                                                         /// Key - Structural point Model
                                                                         /// Value - Anchorage point Model
                                                                         /// </summary>
        private IDictionary<IPoint3D, IPoint3D> mapBindedPointSmAm; //!< This temporary members maps structural member points to anchorage points

        /// <summary>
        /// Mesh data specified by the user
        /// </summary>
        protected IMeshSetup meshSetup;

        /// <summary>
        /// List of plate IDs, which are defined as rigid
        /// </summary>
        protected IList<int> rigidPlates;

        /// <summary>
        /// Map of Eccentricities Ideal - FemElem1D IDs to Eccentricities
        /// </summary>
        private IDictionary<int, FemElem1DEcc> femElem1DIdealEcc;

        /// <summary>
        /// Map of Eccentricities Stiff - FemElem1D IDs to Eccentricities
        /// </summary>
        private IDictionary<int, FemElem1DEcc> femElem1DStiffEcc;

        /// <summary>
        /// id flexible support , id Coord2R
        /// </summary>
        private IDictionary<int, Tuple<int, int>> mapSupportCoord;

        /// <summary>
        /// id flexible support , springStiffness
        /// </summary>
        private IDictionary<int, IList<Tuple<int, double>>> mapSpringStiff;

        /// <summary>
        /// MaterialsWrapper
        /// </summary>
        private MaterialsWrapper nlaMaterials;

        /// <summary>
        /// All possible physical types of FemElem1D according to their material, shape and eccentricity
        /// </summary>
        private IDictionary<PhysicalTypeKey, PhysicalType1DComp> mapPhysicalTypes;

        /// <summary>
        /// Read-only access to lastCord2RId; callers cannot change the value through this property.
        /// </summary>
        public int Coord2RId { get => lastCord2RId; }
        #endregion

        /// <summary>
        /// Generates an analysis model.
        /// </summary>
        /// <param name="ianalysisModel">Analysis model.</param>
        /// <param name="structuralModel">Structural model.</param>
        /// <param name="modelCreationParam">Model creation params.</param>
        /// <param name="lossesCalculatorProvider">Provider of the prestress losses calculation.</param>
        public void GenerateAnalysisModel(IAnalysisModel ianalysisModel, IStructuralModel structuralModel, IAnalysisModelSetup modelCreationParam, GALVENO.Services.Prestress.ILossesCalculationProvider? lossesCalculatorProvider = null)
        {
            ideaLogger.LogDebug("Generating analysis model.");

            // Runs before anything is added to the model, so ID state is set before any Add* step
            // below.
            InitializeIds();

            // Every later call goes through this cast result, so the model passed in is expected
            // to be an AnalysisModelK2.
            AnalysisModelK2 analysisModel = ianalysisModel as AnalysisModelK2;

            IContainerStorage container = structuralModel.ContainerStorage;
            // The field is taken from the incoming model before it is cleared. The three-argument
            // SetMeshSetup below then receives the model's MeshSetupData together with the
            // creation parameters and the container.
            meshSetup = ianalysisModel.MeshSetupData;
            analysisModel.Clear();
            // The principal-axis flag on the model is whatever Structure3D returns for this
            // structural model.
            analysisModel.PrincipleAxisActive = Structure3D(structuralModel);

            SetMeshSetup(analysisModel.MeshSetupData, modelCreationParam, container);

            // FemPoints and Supports
            AddNodes(analysisModel, container);

            // Materials
            AddMaterials(analysisModel, container);

            // fem elements 2D - plates with prestress
            AddFemElements2D(analysisModel, container);

            // fem elements 1D - cas without eccentricity
            AddMeshPointsMember1D(analysisModel, container);

            // Node supports are added after the 1D mesh points and before the 1D elements, and
            // flexible supports come after the rigid links.
            AddNodeSupports(analysisModel, container);
            AddFemElements1D(analysisModel, container);
            // Links rigid
            AddRigidLinks(analysisModel, container);

            AddFlexibleSupports(analysisModel, container);

            // Segment-to-region map built from the container; it is used only by AddNodeLCS on the
            // next call.
            IDictionary<ISegment3D, IRegion3D> mapRegion3D = MapRegion3D(container);

            AddNodeLCS(analysisModel, mapRegion3D, container);

            AddLineSupports((IAnalysisModel)analysisModel, container);

            AddFlexibleLineSupports(analysisModel, container);


            // Loads are added before the tendon elements; lossesCalculatorProvider is optional and
            // is passed through unchanged, null included.
            AddLoad(analysisModel, container);
            // Fem elements 1D -> tendons with eccentricities
            AddFemElements1DTendons(analysisModel, container, lossesCalculatorProvider);
            // Runs once, after every Add* step has finished.
            analysisModel.Commit();
        }

        /// <summary>
        /// Only replaces the stored meshSetup field; no model data is rebuilt.
        /// </summary>
        public void SetMeshSetup(IMeshSetup meshSetup)
        {
            this.meshSetup = meshSetup;
        }

        #region GenerateMeshRegionCM2
        /// <summary>
        /// Generates the FemElements2D from region.
        /// </summary>
        /// <param name="analysisNodes"></param>
        /// <param name="nodeOutline">The node outline.</param>
        /// <param name="nodeHoles">The node holes.</param>
        /// <param name="nodeLines">The node lines.</param>
        /// <param name="refinePoints">The refine points.</param>
        /// <param name="innerNodes">The inner nodes.</param>
        /// <param name="femElements2D">The fem elements2 d.</param>
        /// <param name="memberName">Name of the member.</param>
        /// <param name="elementSize">Size of the element.</param>
        /// <param name="lcsRegion">lcs of region</param>
        /// <exception cref="CI.Common.IdeaException">
        /// </exception>
        public void GenerateMeshRegionCM2(IList<IPoint3D> analysisNodes, IList<IPoint3D> nodeOutline, IList<IList<IPoint3D>> nodeHoles,
       IList<IList<IPoint3D>> nodeLines, IList<RefinePoint> refinePoints, IList<IPoint3D> innerNodes, IList<IFemElement2D> femElements2D,
       Matrix44 lcsRegion, double elementSize, string memberName, double tolerance)
        {
            // Maps each mesher vertex index to the node ID it resolves to. Cells are translated
            // through this map, and a cell vertex missing from it raises the node-mapping error.
            var newNodesIds = new Dictionary<int, int>();

            var outlineRegion = new Polygon2D();

            var outlineNodes = new List<IPoint3D>();

            int numOutlineEdgesCreated = 0;

            //first index for sorting points
            int lastNodeIndex = 0;
            // Holds outline, hole, line and inner points as Nodes under a comparer built with the
            // tolerance. This lets a mesh vertex be matched to an existing point even when its
            // coordinates shift slightly after the LCS round trip. A point the comparer treats as
            // equal to one already stored is not added again.
            var temporaryNodes = new HashSet<IPoint3D>(new EqualityComparerPoint3D(tolerance));
            if (analysisNodes.Count > 0)
            {
                // New node IDs start above the largest existing ID. For example, with nodes 1 to
                // 40 the first new node is 41, and with no analysis nodes it is 1. Each entry must
                // be a Node for the cast to supply an Id.
                lastNodeIndex = analysisNodes.Max(it => (it as Node).Id);
            }

            AddTempNodes(temporaryNodes, nodeOutline);


            if (nodeHoles != null && nodeHoles.Any())
            {
                foreach (var region3D in nodeHoles)
                {
                    AddTempNodes(temporaryNodes, region3D);
                }
            }

            if (nodeLines != null && nodeLines.Any())
            {
                foreach (var nodes in nodeLines)
                {
                    AddTempNodes(temporaryNodes, nodes);
                }
            }

            if (innerNodes != null && innerNodes.Any())
            {
                AddTempNodes(temporaryNodes, innerNodes);
            }

            // A missing LCS is replaced by a default Matrix44, so the transforms below always have
            // a matrix.
            if (lcsRegion == null)
            {
                lcsRegion = new Matrix44();
            }
            //points  lcs2
            if (nodeOutline != null)
            {
                // Outline points are moved into the region's local system, and only their X and Y
                // feed the 2D polygon; the local Z is not used.
                var nodesLcs = TransFromGcsToLcs(lcsRegion, nodeOutline);
                for (int j = 0; j < nodesLcs.Count; j++)
                {
                    var nodeP3Dlcs = nodesLcs[j];

                    outlineRegion.Add(new Point(nodeP3Dlcs.X, nodeP3Dlcs.Y));
                    outlineNodes.Add(nodeP3Dlcs);
                    numOutlineEdgesCreated++;
                }

                // The polygon is closed by repeating its first point only when the first and last
                // entries are different nodes. Nodes 5,6,7 get a fourth point at node 5's
                // position, while 5,6,7,5 is left as is.
                if ((nodesLcs[0] as Node).Id != (nodesLcs[nodesLcs.Count - 1] as Node).Id)
                {
                    outlineRegion.Add(new Point(outlineRegion[0].X, outlineRegion[0].Y));

                    numOutlineEdgesCreated++;
                }
            }


            //points  lcs2
            var lcsNodeHoles = new List<IList<IPoint3D>>();

            if (nodeHoles != null)
            {
                foreach (var region in nodeHoles)
                {
                    var nodesLcs = TransFromGcsToLcs(lcsRegion, region);

                    lcsNodeHoles.Add(nodesLcs);
                }
            }
            var B = new List<IPolygon2D>();
            for (int h = 0; h < lcsNodeHoles.Count; h++)
            {
                IPolygon2D hole = new Polygon2D();
                for (int j = 0; j < lcsNodeHoles[h].Count; j++)
                {
                    var nodeP3Dlcs = lcsNodeHoles[h][j];

                    hole.Add(new Point(nodeP3Dlcs.X, nodeP3Dlcs.Y));

                    outlineNodes.Add(nodeP3Dlcs);
                    numOutlineEdgesCreated++;
                }
                // Each hole is closed by repeating its first point whether or not its last entry
                // already repeats it.
                hole.Add(new Point(hole[0].X, hole[0].Y));
                numOutlineEdgesCreated++;
                B.Add(hole);
            }
            var C = new List<IPolygon2D>();
            //points lcs3
            var lcsNodeLines = new List<IList<IPoint3D>>();
            if (nodeLines != null)
            {
                foreach (var nodes in nodeLines)
                {
                    var nodesLcs = TransFromGcsToLcs(lcsRegion, nodes);
                    lcsNodeLines.Add(nodesLcs);
                }
            }
            for (int j = 0; j < lcsNodeLines.Count; j++)
            {
                IPolygon2D temp = new Polygon2D();
                for (int i = 0; i < lcsNodeLines[j].Count; i++)
                {
                    var nodeP3Dlcs = lcsNodeLines[j][i];
                    // A line point is kept only if some stored temporary node has its Id. A point
                    // the tolerance comparer merged into an earlier point with a different Id
                    // never reached temporaryNodes, so it is dropped from the line.
                    if (temporaryNodes.Any(tempNode => (tempNode as Node).Id == (nodeP3Dlcs as Node).Id))
                    {

                        temp.Add(new Point(nodeP3Dlcs.X, nodeP3Dlcs.Y));
                        outlineNodes.Add(nodeP3Dlcs);
                        numOutlineEdgesCreated++;
                    }

                }
                C.Add(temp);
            }
            var Points = new List<Point>();
            if (innerNodes != null)
            {
                var LcsinnerNodes = TransFromGcsToLcs(lcsRegion, innerNodes);


                // Inner points become fixed points for the mesher. The loop counts innerNodes and
                // reads the transformed list by the same index, so both lists must have the same
                // length.
                for (int j = 0; j < innerNodes.Count; j++)
                {
                    var nodeP3Dlcs = LcsinnerNodes[j];
                    Points.Add(new Point(nodeP3Dlcs.X, nodeP3Dlcs.Y));
                    outlineNodes.Add(nodeP3Dlcs);
                    numOutlineEdgesCreated++;
                }
            }

            try
            {



                var points2D = new Dictionary<int, Point>();
                // Outline, holes (B), lines (C) and fixed points go to the mesher together with
                // elementSize; vertex coordinates come back in the region LCS.
                QuadMeshData mesh = new IdeaMeshCM2().GetMesh(outlineRegion, B, C, Points, 10, elementSize);


                // This throw is inside the try, so the catch below wraps it again, and the final
                // message carries the resource text and member name before this message.
                if (mesh.ErrorCode != 0)
                {
                    throw new IdeaException($"{Resources.ErrMesh} – {memberName} – Error code: {mesh.ErrorCode}");
                }

                int allFemElements2DCount = 0;
                if (femElements2D.Count > 0)
                {
                    // Element IDs continue from the largest existing ID, as node IDs do.
                    allFemElements2DCount = femElements2D.Max(it => it.ID);
                }

                for (int i = 0; i < mesh.Vertices.Count; i++)
                {
                    // find or crate new node
                    if (!newNodesIds.TryGetValue(i, out int nodeId))
                    {
                        // vertices are in lcs
                        Point nodeCoordLcs = mesh.Vertices[i];

                        // create node in lcs
                        Node nodeLcs = new Node(nodeCoordLcs.X, nodeCoordLcs.Y, 0);

                        // transform node in lcs to node in gcs
                        nodeLcs = TransFromLcsToGcs(lcsRegion, nodeLcs);
                        // The vertex is moved back to global coordinates and looked up with the
                        // tolerance comparer; a match reuses the existing node's ID. Two vertices
                        // resolving to the same stored node would make points2D.Add throw, which
                        // the catch turns into a mesh error.
                        if (temporaryNodes.TryGetValue(nodeLcs, out var node) && node is Node oNode)
                        {
                            points2D.Add(oNode.Id, nodeCoordLcs);
                            newNodesIds.Add(i, oNode.Id);

                        }
                        else
                        {
                            // An unmatched vertex gets the next free ID and is stored in
                            // temporaryNodes, so later vertices at the same position resolve to
                            // it.
                            nodeId = ++lastNodeIndex; // unique id of point
                            // store point map
                            newNodesIds.Add(i, nodeId);

                            nodeLcs.Id = nodeId;
                            temporaryNodes.Add(nodeLcs);
                            points2D.Add(nodeLcs.Id, nodeCoordLcs);
                        }



                    }
                }
                // analysisIds is a deferred query, so each Contains re-reads analysisNodes,
                // including nodes added earlier in this loop. Only temporary nodes whose Id is not
                // yet present are appended, and input points that are already analysis nodes are
                // skipped.
                var analysisIds = analysisNodes.Select(b => (b as Node).Id);
                foreach (var pt in temporaryNodes)
                {
                    if(!analysisIds.Contains((pt as Node).Id))
                    {
                        analysisNodes.Add(pt);
                    }
                }

                // Each cell becomes one element. Its area is computed from the LCS coordinates in
                // points2D, so it is measured in the region plane.
                for (int i = 0; i < mesh.Cells.Count; i++)
                {
                    // FemElemetns2D
                    int[] charFem = mesh.Cells[i].Vertices;
                    FemElement2D fem = new FemElement2D() { IsQuad4 = false };

                    for (int j = 0; j < charFem.Length; j++)
                    {
                        if (!newNodesIds.TryGetValue(charFem[j], out int id))
                        {
                            throw new IdeaException($"{Resources.ErrMesh} – {memberName} – {"Node mapping"}");
                        }

                        // Cell vertices fill IdNode0 to IdNode3 in order. A fourth vertex switches
                        // the element to a quad, and any vertex past the fourth is ignored.
                        switch (j)
                        {
                            case 0:
                                fem.IdNode0 = id;
                                break;
                            case 1:
                                fem.IdNode1 = id;
                                break;
                            case 2:
                                fem.IdNode2 = id;
                                break;
                            case 3:
                                fem.IdNode3 = id;
                                fem.IsQuad4 = true;
                                break;
                            default:
                                break;
                        }
                    }

                    // calculate area of the Element3Node
                    fem.Area =
                        CalculateElementArea(fem, points2D);
                    fem.ID = ++allFemElements2DCount;

                    femElements2D.Add(fem);
                }
            }
            catch (Exception e)
            {
                // Any failure inside the try leaves as an IdeaException built from the resource
                // text, the member name and the original message. Nodes and elements appended
                // before the failure stay in the caller's lists.
                throw new IdeaException($"{Resources.ErrMesh} – {memberName} – {e.Message}");
            }
        }

        /// <summary>
        /// Node entries are added as they are, and Point3D entries are converted to new Nodes with
        /// the same coordinates and Id; entries of other types are not added. Because the set uses
        /// the tolerance comparer, the first point stored at a position is the one that stays.
        /// </summary>
        private void AddTempNodes(HashSet<IPoint3D> temporaryNodes, IList<IPoint3D> points)
        {

            temporaryNodes.UnionWith(
                points.OfType<Node>());

            temporaryNodes.UnionWith(points.OfType<Point3D>()
                .Select(pt => new Node(pt.X, pt.Y, pt.Z) { Id = pt.Id }));
        }

        /// <summary>
        /// Reads the element's LCS coordinates from points2D, so every node ID in the element needs
        /// an entry there; GenerateMeshRegionCM2 adds one for each mesh vertex.
        /// </summary>
        private double CalculateElementArea(FemElement2D fem, IDictionary<int, Point> points2D)
        {
            double x0 = points2D[fem.IdNode0].X;
            double y0 = points2D[fem.IdNode0].Y;

            double x1 = points2D[fem.IdNode1].X;
            double y1 = points2D[fem.IdNode1].Y;

            double x2 = points2D[fem.IdNode2].X;
            double y2 = points2D[fem.IdNode2].Y;

            if (fem.IsQuad4)
            {
                double x3 = points2D[fem.IdNode3].X;
                double y3 = points2D[fem.IdNode3].Y;

                return Area4(x0, y0, x1, y1, x2, y2, x3, y3);
            }
            else
            {
                return Area3(x0, y0, x1, y1, x2, y2);
            }
        }
        /// <summary>
        /// Signed shoelace area of a quadrilateral. The unit square (0,0),(1,0),(1,1),(0,1) gives
        /// 0.5*(0+1+1+0) = 1; the same corners in clockwise order give -1.
        /// </summary>
        protected double Area4(double x0, double y0, double x1, double y1, double x2, double y2, double x3, double y3)
        {
            return 0.5 * (x0 * (y1 - y3) + x1 * (y2 - y0) + x2 * (y3 - y1) + x3 * (y0 - y2));
        }

        /// <summary>
        /// Signed triangle area: (0,0),(1,0),(0,1) gives 0.5*(1) = 0.5, and reversing the vertex
        /// order gives -0.5.
        /// </summary>
        protected double Area3(double x0, double y0, double x1, double y1, double x2, double y2)
        {
            // 1/2*x_0*(y_1−y_2)+x_1*(y_2−y_0)+x_2*(y_0−y_1)
            return 0.5 * (x0 * y1 + x1 * y2 + x2 * y0 - x0 * y2 - x1 * y0 - x2 * y1);
        }

        /// <summary>
        /// Overwrites the coordinates of the node passed in and returns that same instance, so the
        /// caller's local-coordinate node becomes a global one.
        /// </summary>
        private Node TransFromLcsToGcs(Matrix44 lcsRegion, Node node)
        {
            IPoint3D point = node;
            IPoint3D pointInGcs = lcsRegion.TransformToGCS(point);
            node.X = pointInGcs.X;
            node.Y = pointInGcs.Y;
            node.Z = pointInGcs.Z;


            return node;
        }

        /// <summary>
        /// Copies the coordinates of any IPoint3D into a new Node with the given Id; the source
        /// point is left unchanged.
        /// </summary>
        private Node CreateNode(IPoint3D point3D, int id)
        {
            Node node = new Node
            {
                X = point3D.X,
                Y = point3D.Y,
                Z = point3D.Z,
                Id = id
            };

            return node;
        }
        #endregion

        #region GenerateMeshRegionCM2
        /// <summary>
        /// Generates the FemElements2D from region.
        /// </summary>
        /// <param name="nodeOutline">The outer outline - mesh region.</param>
        /// <param name="nodeHoles">The node holes.</param>
        /// <param name="nodeLines">The node lines.</param>
        /// <param name="innerNodes">The inner nodes.</param>
        /// <param name="femElements2D">Tthe analysis model fem elements 2d.</param>
        /// <param name="memberName">Name of the member.</param>
        /// <exception cref="CI.Common.IdeaException">
        /// Error code: {mesh.ErrorCode}
        /// or
        /// Node mapping
        /// </exception>
        public void GenerateQuadMeshCm2Region(IList<IPoint3D> analysisNodes, IList<IPoint3D> nodeOutline, IList<IList<IPoint3D>> nodeHoles,
       IList<IList<IPoint3D>> nodeLines, IList<IPoint3D> innerNodes, IList<IFemElement2D> femElements2D,
       string memberName, HashSet<IPoint3D> nodesAccess)
        {
            // Unlike GenerateMeshRegionCM2, no LCS transform is applied here. The raw X and Y of
            // the inputs are meshed, and created nodes get Z = 0. Holes, lines and inner nodes are
            // read without null checks, so callers pass empty lists rather than null.
            var newNodesIds = new Dictionary<int, int>();

            var outlineRegion = new Polygon2D();

            var polygons = new List<IPolygon2D>();

            var outlineNodes = new List<IPoint3D>();

            int numOutlineEdgesCreated = 0;

            for (int j = 0; j < nodeOutline.Count; j++)
            {
                var nodeP3Dlcs = nodeOutline[j];


                outlineRegion.Add(new Point(nodeP3Dlcs.X, nodeP3Dlcs.Y));
                outlineNodes.Add(nodeP3Dlcs);
                numOutlineEdgesCreated++;
            }

            // The outline is closed only when the first and last entries are different nodes. An
            // empty outline fails here, because the first element is read directly.
            if ((nodeOutline[0] as Node).Id != (nodeOutline[nodeOutline.Count - 1] as Node).Id)
            {
                outlineRegion.Add(new Point(outlineRegion[0].X, outlineRegion[0].Y));

                numOutlineEdgesCreated++; ;
            }


            var lcsNodeHoles = new List<IPolygon2D>();

            for (int h = 0; h < nodeHoles.Count; h++)
            {
                var hole = new Polygon2D();
                for (int j = 0; j < nodeHoles[h].Count; j++)
                {
                    var nodeP3Dlcs = nodeHoles[h][j];

                    hole.Add(new Point(nodeP3Dlcs.X, nodeP3Dlcs.Y));

                    outlineNodes.Add(nodeP3Dlcs);
                    numOutlineEdgesCreated++;
                }

                // Holes follow the same rule as the outline: a closing point is added only if the
                // last entry is not the first node again.
                if ((nodeHoles[h][0] as Node).Id != (nodeHoles[h][nodeHoles[h].Count - 1] as Node).Id)
                {
                    hole.Add(new Point(hole[0].X, hole[0].Y));

                    numOutlineEdgesCreated++;
                }

                lcsNodeHoles.Add(hole);
            }

            var lcsNodeLines = new List<IPolygon2D>();

            // Lines are passed as open polylines; no closing point is added.
            for (int j = 0; j < nodeLines.Count; j++)
            {
                var tmp = new Polygon2D();
                for (int i = 0; i < nodeLines[j].Count; i++)
                {
                    var nodeP3Dlcs = nodeLines[j][i];

                    tmp.Add(new Point(nodeP3Dlcs.X, nodeP3Dlcs.Y));

                    outlineNodes.Add(nodeP3Dlcs);
                    numOutlineEdgesCreated++;
                }
                lcsNodeLines.Add(tmp);
            }

            var Points = new List<Point>();
            for (int j = 0; j < innerNodes.Count; j++)
            {
                var nodeP3Dlcs = innerNodes[j];
                Points.Add(new Point(nodeP3Dlcs.X, nodeP3Dlcs.Y));

                outlineNodes.Add(nodeP3Dlcs);
                numOutlineEdgesCreated++;
            }

            try
            {
                // Here 0 is passed where the other method passes elementSize.
                var mesh = new IdeaMeshCM2().GetMesh(outlineRegion, lcsNodeHoles, lcsNodeLines, Points, 10, 0);


                if (mesh.ErrorCode != 0)
                {
                    throw new IdeaException($"{Resources.ErrMesh} – {memberName} – Error code: {mesh.ErrorCode}");
                }

                int allNodesCount = 0;
                if (analysisNodes.Count > 0)
                {
                    // Node IDs continue from the largest ID in analysisNodes, counted after
                    // meshing and before any vertex is added.
                    allNodesCount = analysisNodes.Max(it => (it as Node).Id);
                }

                int allFemElements2DCount = 0;
                if (femElements2D.Count > 0)
                {
                    allFemElements2DCount = femElements2D.Max(it => it.ID);
                }

                for (int i = 0; i < mesh.Vertices.Count; i++)
                {
                    var nodeLcs = mesh.Vertices[i];

                    if (!newNodesIds.TryGetValue(i, out int nodeId))
                    {
                        var node = new Node(nodeLcs.X, nodeLcs.Y, 0);
                        // The lookup uses whatever comparer the caller built nodesAccess with; a
                        // match reuses that node's ID and adds nothing.
                        if (nodesAccess.TryGetValue(node, out var oNode))
                        {
                            newNodesIds.Add(i, (oNode as Node).Id);
                        }
                        else
                        {
                            // A new node is appended to analysisNodes and also to nodesAccess.
                            // This keeps the two in step, so later vertices, and later calls
                            // sharing the same set, resolve to it.
                            nodeId = ++allNodesCount;
                            // store point map
                            newNodesIds.Add(i, nodeId);


                            node.Id = nodeId;

                            analysisNodes.Add(node);
                            nodesAccess.Add(node);

                        }
                    }
                }

                for (int i = 0; i < mesh.Cells.Count; i++)
                {
                    // FemElemetns2D
                    int[] charFem = mesh.Cells[i].Vertices;
                    FemElement2D fem = new FemElement2D();

                    for (int j = 0; j < charFem.Length; j++)
                    {
                        if (!newNodesIds.TryGetValue(charFem[j], out int id))
                        {
                            throw new IdeaException($"{Resources.ErrMesh} – {memberName} – {"Node mapping"}");
                        }

                        // IsQuad4 is cleared at the third vertex and set at the fourth, so
                        // triangles and quads are told apart by cell size. No area is computed in
                        // this method.
                        switch (j)
                        {
                            case 0:
                                fem.IdNode0 = id;
                                break;
                            case 1:
                                fem.IdNode1 = id;
                                break;
                            case 2:
                                fem.IdNode2 = id;
                                fem.IsQuad4 = false;
                                break;
                            case 3:
                                fem.IdNode3 = id;
                                fem.IsQuad4 = true;
                                break;
                            default:
                                break;
                        }
                    }

                    // Element IDs continue from the largest existing ID, as in
                    // GenerateMeshRegionCM2.
                    fem.ID = ++allFemElements2DCount;

                    femElements2D.Add(fem);
                }
            }
            catch (Exception e)
            {
                throw new IdeaException($"{Resources.ErrMesh} – {memberName} – {e.Message}");
            }
        }
        #endregion

        /// <summary>
        /// Delegates to the model's own WriteExchangeFile, always passing true.
        /// </summary>
        public void WriteExchangeFile(IAnalysisModel analysisModel)
        {
            analysisModel.WriteExchangeFile(true);
        }
    }
}
