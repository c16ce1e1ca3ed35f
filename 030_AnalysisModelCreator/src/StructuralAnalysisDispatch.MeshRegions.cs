/*
 * Converts 2D plate regions to 3D, splits their outline, opening and inner-line segments into mesh
 * nodes, and fills each region with 2D finite elements; it also assembles a TDA analysis model
 * from a structural model. In MeshRegions, the list ConvertTo3D calls the single-region
 * ConvertTo3D, which records a 2D-to-3D segment map. CreateMeshOnLines then places nodes on each
 * 3D segment, and those node lists are mapped back to the caller's 2D segments. For each region,
 * boundary nodes are collected and passed to a mesh generator, which appends to the shared nodes
 * and femElements2D lists. Each region's elements are the slice of femElements2D added after the
 * count taken before its meshing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using AnalysisModel;
using WelmeVan;
using SyneLin.Services.Concrete.ServiceOne;
using PrideZa.Diagnostics;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using Matrix = System.Windows.Media.Matrix;
using GALVENO.DataModel;


namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Outline and opening segments are mapped by index, so the 3D polyline must keep the same
        /// segment count and order as the 2D one it is converted from.
        /// </summary>
        public IRegion3D ConvertTo3D(IRegion2D region, IDictionary<ISegment2D, ISegment3D> mapSegments)
        {
            IRegion3D region3d = new Region3D();
            region3d.Outline = GeomOperation.ConvertTo3D(region.Outline);
         
            // mapping of segments
            for (int i = 0; i < region.Outline.Segments.Count; i++)
            {
                // The outline mapping skips segments already in the map, so a segment shared by
                // several regions keeps the 3D segment of the first region converted.
                if (!mapSegments.ContainsKey(region.Outline.Segments[i])) mapSegments.Add(region.Outline.Segments[i], region3d.Outline[i]);
            }

            // correction for small segments like a point
            IList<ISegment3D> crit = new List<ISegment3D>();
            for (int i = 0; i < region3d.Outline.Count; i++)
            {
                var psaux = region3d.Outline[i];
                // An arc shorter than 0.001 is collapsed: its two neighbours are intersected as
                // lines, and both are extended or trimmed to meet at the intersection point.
                if ((psaux is IArcSegment3D) && (GeomOperation.GetLength(psaux) < 0.001)) // eliminace zkracena arc segments
                {
                    bool collinear = false;
                    double dist1 = 0;
                    double dist2 = 0;
                    // next_seg holds the segment before index i and previ_seg the one after it, so
                    // the preceding segment's end and the following segment's start are moved to
                    // the intersection.
                    var next_seg = GeomOperation.GetPreviousSegment(region3d.Outline, i);
                    var previ_seg = GeomOperation.GetNextSegment(region3d.Outline, i);
                    IPoint3D point = null;

                    if (GeomOperation.IntersectLine(next_seg as ILineSegment3D, previ_seg as ILineSegment3D, out point, out dist1, out dist2, out collinear, 0.00000000000001))
                    {
                        next_seg.EndPoint = point;
                        previ_seg.StartPoint = point;
                        crit.Add(psaux);
                    }
                }
            }
            // Removal is deferred until after the scan so that the indices used with
            // GetPreviousSegment and GetNextSegment stay valid while the outline is walked.
            foreach (var ps in crit)
            {
                region3d.Outline.Remove(ps);
            }
            // holes or others openings 
            foreach (IPolyLine2D po2d in region.Openings)
            {
                var po3d = GeomOperation.ConvertTo3D(po2d);
                region3d.AddOpening(po3d);
                for (int i = 0; i < po2d.Segments.Count; i++)
                {
                    // Unlike the outline loop, Add is used here, so a Dictionary map that already
                    // holds an opening segment throws ArgumentException.
                    mapSegments.Add(po2d.Segments[i], po3d[i]);
                }
            }
            return region3d;
        }
      
       
        /// <summary>
        /// Uses the same element size for every region and calls the full overload with no inner
        /// lines and without a per-region LCS.
        /// </summary>
        public void MeshRegions(IList<IRegion2D> regions2d, IList<IPoint3D> nodes,
           IList<IFemElement2D> femElements2D, IDictionary<IRegion2D, IList<IFemElement2D>> mapRegions, double elementSize, IDictionary<ISegment2D, IList<IPoint3D>> mapSegments, IDictionary<ISegment2D, IList<AddPosition>> addPossition, GALVENO.StructModel.MeshType meshType, bool respectElementSize = true)
        {
            var elementSizes = new List<double>(regions2d.Count);

            foreach (var region in regions2d)
            {
                elementSizes.Add(elementSize);
            }
            
            MeshRegions(regions2d, nodes, femElements2D, mapRegions, null, elementSizes, mapSegments, addPossition, false, meshType, respectElementSize);
        }

        /// <summary>
        /// Returns the absolute shoelace area in the XY plane, ignoring Z. For the triangle
        /// (0,0),(1,0),(0,1) it gives 0.5*(1*1)=0.5. For the unit square (0,0),(1,0),(1,1),(0,1),
        /// the quad form gives 0.5*(0+1+1+0)=1.
        /// </summary>
        private double GetArea(IFemElement2D element, IDictionary<int, IPoint3D> nodes)
        {
            double area;

            var node0 = nodes[element.IdNode0];
            var node1 = nodes[element.IdNode1];
            var node2 = nodes[element.IdNode2];
            if (element.IsQuad4)
            {
                var node3 = nodes[element.IdNode3];
                area = 0.5 * (node0.X * (node1.Y - node3.Y) + node1.X * (node2.Y - node0.Y) + node2.X * (node3.Y - node1.Y) + node3.X * (node0.Y - node2.Y));
            }
            else
            {
                area = 0.5 * (node0.X * node1.Y + node1.X * node2.Y + node2.X * node0.Y - node0.X * node2.Y - node1.X * node0.Y - node2.X * node1.Y);
            }
            return (area > 0 ? area : -1 * area);
        } 

        /// <summary>
        /// regions2d, elementSizes and mapRegions are matched by region index. nodes and
        /// femElements2D are appended to in place, and mapSegmentNodes only gains entries for 2D
        /// segments it does not already contain.
        /// </summary>
        public void MeshRegions(IList<IRegion2D> regions2d, IList<IPoint3D> nodes, IList<IFemElement2D> femElements2D, IDictionary<IRegion2D, IList<IFemElement2D>> mapRegions, IDictionary<IRegion2D, IList<IPolyLine2D>> mapInnerLines, IList<double> elementSizes, IDictionary<ISegment2D, IList<IPoint3D>> mapSegmentNodes, IDictionary<ISegment2D, IList<AddPosition>> addPossition, bool setLcsByRegion, GALVENO.StructModel.MeshType meshType, bool respectElementSize = true)
        {
            
            IDictionary<ISegment2D, ISegment3D> mapSegments;
            IDictionary<IRegion3D, IList<IPolyLine3D>> mapInnerLines3D;
            var regions3d = ConvertTo3D(regions2d, mapInnerLines,out mapInnerLines3D, out mapSegments);
            // Each key of addPossition must be a 2D segment that was converted; the dictionary
            // indexer throws KeyNotFoundException for any other segment.
            var addPossition3dPoitns = addPossition == null
                ? new Dictionary<ISegment3D, IList<AddPosition>>()
                : addPossition.ToDictionary(it => (ISegment3D)mapSegments[it.Key], it => it.Value);
            var mapSegments3dNodes = CreateMeshOnLines(regions3d, null, mapInnerLines3D, elementSizes, nodes, addPossition3dPoitns);

            // mapping of meshed 3D segments back to the 2D segments
            if (mapSegmentNodes != null)
            {
                // For each meshed 3D segment, regions are searched in order, first through outline
                // segments and then through openings. The search stops at the first matching 2D
                // segment, so only one 2D segment receives that node list.
                foreach (var item in mapSegments3dNodes)
                {
                    var seg3d = item.Key;
                    // This works because the list ConvertTo3D returns regions in the same order as
                    // regions2d.
                    for (int r = 0; r < regions3d.Count; r++)
                    {
                        var reg2d = regions2d[r];
                        bool found = false;
                        var reg3d = regions3d[r];
                        for (int s = 0; s < reg2d.Outline.Segments.Count; s++)
                        {
                            // Outline segments are matched through the 2D-to-3D mapping, and opening
                            // segment s in the 3D region matches segment s in the 2D region at the
                            // same index. Segments are compared by reference.
                            var seg2d = reg2d.Outline.Segments[s];
                            if (mapSegments.TryGetValue(seg2d, out var mapped3d) && mapped3d == seg3d)
                            {
                                if (!mapSegmentNodes.ContainsKey(seg2d)) mapSegmentNodes.Add(seg2d, item.Value);
                                found = true;
                                break;
                            }
                        }

                        if (found) break;

                        // Opening o of the 3D region is paired with opening o of the 2D region,
                        // relying on ConvertTo3D adding openings in the 2D order.
                        for (int o = 0; o < reg3d.OpeningsCount; o++)
                        {
                            var opening3d = reg3d.GetOpeningAt(o);
                            var opening2d = reg2d.Openings[o];
                            for (int s = 0; s < opening3d.Count; s++)
                            {
                                if (opening3d[s] == seg3d)
                                {
                                    var seg2d = opening2d.Segments[s];
                                    if (!mapSegmentNodes.ContainsKey(seg2d)) mapSegmentNodes.Add(seg2d, item.Value);
                                    found = true;
                                    break;
                                }
                            }

                            if (found) break;
                        }

                        if (found) break;
                    }
                }
            }

            // m stays the identity unless setLcsByRegion is set. In that case it is recomputed
            // from each region's own LCS before that region is meshed.
            Matrix44 m;
            int idRegion = 0;

            m = new Matrix44();
            m.SetToIdentity();

            // The set compares points with a 0.0001 tolerance and is built once from the nodes
            // present before any region is meshed. It is passed only to the non-CM2 mesh
            // generator.
            var nodesDict = new HashSet<IPoint3D>(nodes, new EqualityComparerPoint3D(0.0001));
            foreach (var region3d in regions3d)
            { 
                IList<IPoint3D> nodesOutlines = new List<IPoint3D>();
                // Each boundary is turned into an ordered node list from the per-segment nodes
                // produced by CreateMeshOnLines. Openings and inner lines are collected as
                // separate lists.
                AddNodesRegion(region3d.Outline, mapSegments3dNodes, nodesOutlines);

                IList<IList<IPoint3D>> nodesOpenings = new List<IList<IPoint3D>>();

                foreach (var openings in region3d.Openings)
                {
                    IList<IPoint3D> nodesOpening = new List<IPoint3D>();
                    AddNodesRegion(openings, mapSegments3dNodes, nodesOpening);

                    nodesOpenings.Add(nodesOpening);
                }

                // Elements generated for this region are appended after this count, and
                // SaveElemRegions copies exactly that tail.
                int currEl = femElements2D.Count;

                IList<IList<IPoint3D>> innerLinesOnRegion = new List<IList<IPoint3D>>();
                if (mapInnerLines3D != null && mapInnerLines3D.TryGetValue(region3d, out var pline3d) && pline3d != null)
                {
                    foreach (var pl in pline3d)
                    {
                        IList<IPoint3D> nodesInnerLines = new List<IPoint3D>();
                        AddNodesRegion(pl, mapSegments3dNodes, nodesInnerLines);
                        innerLinesOnRegion.Add(nodesInnerLines);
                    }
                }

                IList<IPoint3D> endNodes = new List<IPoint3D>();

                if (setLcsByRegion)
                {
                    // The out value written to lcsPoint is the tangent at the middle of the
                    // longest outline segment. Together with the global Z vector, it defines the
                    // region's coordinate system, and lcsY is the normalized product of Z and that
                    // tangent.
                    var lcsX = new Vector3D(0, 0, 1);
                    Vector3D lcsY;
                    var lcsPoint = new Vector3D();

                    var middleLongestSegment = region3d.Outline.Segments.FirstOrDefault();
                    var TheLongestSegmentLength = 0.0;

                    foreach (var segment in region3d.Outline.Segments)
                    {
                        var length = GeomOperation.GetLength(segment);
                        // A strict comparison means the first of several equally long segments is
                        // used. Starting from the first segment covers an outline whose segments
                        // all have zero length.
                        if (length > TheLongestSegmentLength)
                        {
                            middleLongestSegment = segment;
                            TheLongestSegmentLength = length;
                        }
                    }

                    GeomOperation.GetTangentOnSegment(middleLongestSegment, 0.5, out lcsPoint);
                    
                    lcsY = ((lcsX * lcsPoint).Normalize);
                    (region3d as Region3D).LCS = new CoordSystemByVector(lcsPoint, lcsY, lcsX);  
                    
                    m = GeomOperation.MatrixRegion(region3d);
                }

                // With respectElementSize false, a size of 0 is passed to the CM2 generator
                // instead of the region's element size.
                if (meshType == GALVENO.StructModel.MeshType.CM2)
                    GenerateMeshRegionCM2(nodes, nodesOutlines, nodesOpenings, innerLinesOnRegion, null, endNodes, femElements2D, m, respectElementSize ? elementSizes[idRegion] : 0, string.Empty, 1e-10);
                else
                    GenerateTriaMeshCm2Region(nodes, nodesOutlines, nodesOpenings, innerLinesOnRegion, endNodes, femElements2D, string.Empty, nodesDict);

                var savedRegion = SaveElemRegions(currEl, femElements2D);
                // idRegion advances once per 3D region, keeping elementSizes and regions2d
                // aligned. Adding the same 2D region twice throws, because mapRegions.Add rejects
                // duplicate keys.
                mapRegions.Add(regions2d[idRegion++], savedRegion);
            }
        }

        private void CheckMesh(IList<IPoint3D> nodes, IList<IFemElement2D> femElements2D)
        {
            // Nodes are keyed by Point3D.Id because elements refer to their nodes by id. Each node
            // must be a Point3D with a unique Id, or Add throws.
            IDictionary<int, IPoint3D> nodesD = new Dictionary<int, IPoint3D>(nodes.Count);
            foreach (var node in nodes)
            {
                nodesD.Add((node as Point3D).Id, node);
            }

            double area;
            foreach (var element in femElements2D)
            {
                area = GetArea(element, nodesD);
            }
        }   

        /// <summary>
        /// Returns a new list holding the elements from index originCountFemelem to the end,
        /// without changing femElements2D.
        /// </summary>
        private IList<IFemElement2D> SaveElemRegions(int originCountFemelem, IList<IFemElement2D> femElements2D)
        {
            IList<IFemElement2D> elem = new List<IFemElement2D>();
            for (int i = originCountFemelem; i < femElements2D.Count; i++)
            {
                elem.Add(femElements2D[i]);
            }

            return elem;
        }

        public IRegion2D Move(IRegion2D region2d, double x, double y)
        {
            // transformation
            Matrix m = new Matrix(1, 0, 0, 1, x, y);
            var region2dT = Region2DTransform.Transform(region2d, ref m);
            return region2dT;
        }

        /// <summary>
        /// One segment map is shared by all regions. Regions without inner lines get no entry in
        /// mapInnerLines3D, so its readers must use TryGetValue.
        /// </summary>
        protected IList<IRegion3D> ConvertTo3D(IList<IRegion2D> regions2d, IDictionary<IRegion2D, IList<IPolyLine2D>> mapInnerLines, out IDictionary<IRegion3D, IList<IPolyLine3D>> mapInnerLines3D, out IDictionary<ISegment2D, ISegment3D> mapSegements)
        {
            mapSegements = new Dictionary<ISegment2D, ISegment3D>();
            mapInnerLines3D = new Dictionary<IRegion3D, IList<IPolyLine3D>>();
            IList<IRegion3D> regions3d = new List<IRegion3D>();
            foreach (var region2d in regions2d)
            {
                IRegion3D region3d = ConvertTo3D(region2d, mapSegements);
                regions3d.Add(region3d);

                if (mapInnerLines != null && mapInnerLines.TryGetValue(region2d, out var pline2d))
                {
                    IList<IPolyLine3D> polylines3d = new List<IPolyLine3D>();
                    foreach (var pl in pline2d)
                    {
                        IPolyLine3D polyLine3d = GeomOperation.ConvertTo3D(pl);
                        polylines3d.Add(polyLine3d);
                    }

                    mapInnerLines3D.Add(region3d, polylines3d);
                }
            }

            return regions3d;
        }

        /// <summary>
        /// Every segment gets the element size of the first region that registers it. Cut points
        /// start from GetInitialRelativePositions and are extended with positions of existing
        /// analysis nodes, then updated. Sizes are then set per interval, intermediate points
        /// added, and the points converted to 3D and added to analysisNodes.
        /// </summary>
        protected IDictionary<ISegment3D, IList<IPoint3D>> CreateMeshOnLines(IList<IRegion3D> regions, IDictionary<IRegion3D, IDictionary<RefinePoint, IPolyLine3D>> plateAdditionalHoles, IDictionary<IRegion3D, IList<IPolyLine3D>> mapInnerLines, IList<double> elementSizes, IList<IPoint3D> analysisNodes, IDictionary<ISegment3D, IList<AddPosition>> addPossition)
        {
            IDictionary<ISegment3D, double> map = new Dictionary<ISegment3D, double>();
            IDictionary<ISegment3D, IList<IPoint3D>> segMeshedPoints = new Dictionary<ISegment3D, IList<IPoint3D>>();
            int idRegion = 0;

            IDictionary<ISegment3D, IList<double>> initialCutPoints = new Dictionary<ISegment3D, IList<double>>();

            foreach (IRegion3D region in regions)
            {
                // elementSizes must hold at least one entry per region, indexed in region order.
                double elements = elementSizes[idRegion++];

                // Add initial control points
                foreach (ISegment3D seg in region.Outline.Segments)
                {
                    if (!initialCutPoints.ContainsKey(seg))
                    {
                        var cutPoints = GetInitialRelativePositions();

                        initialCutPoints.Add(seg, cutPoints);
                        map.Add(seg, elements);
                    }
                }

                foreach (IPolyLine3D po in region.Openings)
                {
                    foreach (ISegment3D seg in po.Segments)
                    {
                        if (!initialCutPoints.ContainsKey(seg))
                        {
                            var cutPoints = GetInitialRelativePositions();

                            initialCutPoints.Add(seg, cutPoints);
                            map.Add(seg, elements);
                        }
                    }
                }

                // MeshRegions passes null here, so this step only runs when a caller supplies
                // additional holes.
                if (plateAdditionalHoles != null && plateAdditionalHoles.TryGetValue(region, out var phole))
                {
                    foreach (var pline3d in phole.Values)
                    {
                        foreach (ISegment3D seg in pline3d.Segments)
                        {
                            if (!initialCutPoints.ContainsKey(seg))
                            {
                                var cutPoints = GetInitialRelativePositions();

                                initialCutPoints.Add(seg, cutPoints);
                                map.Add(seg, elements);
                            }
                        }
                    }
                }
                
                if (mapInnerLines != null && mapInnerLines.TryGetValue(region, out var pline2d))
                {
                    foreach (var polylines in pline2d)
                    {
                        IList<AnalysisModel.Node> nodes = new List<AnalysisModel.Node>();
                        foreach (ISegment3D seg in polylines.Segments)
                        {
                            if (!initialCutPoints.ContainsKey(seg))
                            {
                                var cutPoints = GetInitialRelativePositions();

                                initialCutPoints.Add(seg, cutPoints);
                                map.Add(seg, elements);
                            }
                        }
                    }
                }
            }

            AddRelativePositionsFromNodes(initialCutPoints, analysisNodes);

            UpdateRelativePositions(initialCutPoints);

            // Set mesh sizes
            var segmentSizes = SetSegmentSizes(initialCutPoints, map);

            // Add intermediate points
            var intermediatePoints = AddInterMediatePoints(initialCutPoints, segmentSizes, addPossition);

            // Create 3D points
            CreatePointsFromRelativePositions(intermediatePoints, segMeshedPoints, null, addPossition != null && addPossition.Count > 0);
            AddNodesToAnalysisModel(segMeshedPoints, analysisNodes);

            return segMeshedPoints;
        }

        /// <summary>
        /// Produces one size for each interval between consecutive cut points. If both ends of an
        /// interval lie on another segment, that segment overlaps this one, and the smaller of the
        /// two element sizes is used; otherwise the segment's own size is used.
        /// </summary>
        protected IDictionary<ISegment3D, IList<double>> SetSegmentSizes(IDictionary<ISegment3D, IList<double>> relPositions, IDictionary<ISegment3D, double> segElemSize)
        {
            var eps = 0.0001;
            IDictionary<ISegment3D, IList<double>> sizesOfMeshedSegments = new Dictionary<ISegment3D, IList<double>>();

            foreach (var item in relPositions)
            {
                var seg = item.Key;
                var cutPoints = item.Value;
                IList<double> sizes = new List<double>();
                sizesOfMeshedSegments.Add(seg, sizes);

                // Positions for which GetPointOnSegment fails are dropped, so the number of
                // intervals follows the points returned, not the count of relative positions.
                var points = PointsFromRelPosition(seg, cutPoints);
                double relPos = 0;
                for (int i=0; i < points.Count-1; i++)
                {
                    var collinear = false;
                    foreach (var item2 in relPositions)
                    {
                        var segn = item2.Key;
                        if (segn == seg) continue;

                        var len = GeomOperation.GetLength(segn);
                        // The second tolerance is eps divided by the other segment's length,
                        // giving a relative tolerance; for a segment of length 2 it is 0.00005.
                        if (GeomOperation.IsPointOnSegment(segn, points[i], out relPos, eps, eps / len, true)
                            && GeomOperation.IsPointOnSegment(segn, points[i + 1], out relPos, eps, eps / len, true))
                        {
                            double size = GetSuitableSize(seg, segn, segElemSize);
                            sizes.Add(size);
                            collinear = true;
                            break;
                        }
                    }
                    if (!collinear)
                    {
                        double size = GetSuitableSize(seg, seg, segElemSize);
                        sizes.Add(size);
                    }
                }
            }

            return sizesOfMeshedSegments;
        }

        /// <summary>
        /// Returns the smaller element size of the two segments; for example, 0.2 and 0.05 give
        /// 0.05.
        /// </summary>
        private double GetSuitableSize(ISegment3D seg, ISegment3D segn, IDictionary<ISegment3D, double> segElemSize)
        {
            double sizeMain = 0.1;
            double sizeCol = 0.1;

            // TryGetValue sets its out argument to 0 when the key is missing, overwriting the 0.1
            // start value, so a segment without a size yields 0 and wins as the smaller.
            segElemSize.TryGetValue(seg, out sizeMain);
            segElemSize.TryGetValue(segn, out sizeCol);

            // if we connect element, we prefer smaller size
            if (sizeMain < sizeCol) return sizeMain;
            else return sizeCol;
        }

        private IList<IPoint3D> PointsFromRelPosition(ISegment3D seg, IList<double> relPos)
        {
            IList<IPoint3D> res = new List<IPoint3D>();
            foreach (var d in relPos)
            {
                IPoint3D p3 = null;
                if (GeomOperation.GetPointOnSegment(seg, d, out p3))
                {
                    res.Add(p3);
                }
            }
            return res;
        }
     
        

        /// <summary>
        /// Steps run in a fixed order. IDs are reset and the model is cleared, then mesh setup,
        /// nodes, materials and member mesh points are added. Node lines are copied next, followed
        /// by supports, 1D elements, rigid links, flexible supports and optional line supports.
        /// Eccentricities are stored and the model is committed last.
        /// </summary>
        public void GenerateAnalysisModelCssTda(IAnalysisModel ianalysisModel, IStructuralModel structuralModel,
    IAnalysisModelSetup modelCreationParam, IDictionary<IMember1D, IConstantStiffnessZones> stiffnesses, IEnumerable<GALVENO.StructModel.Loading.ILoadCase> loadCases)
        {
            ideaLogger.LogDebug("Generating analysis model (TDA).");

            InitializeIds();
            var cssAnalysisModel = ianalysisModel as AnalysisModelK2;
            cssAnalysisModel.Clear();

            // Support-coordinate and spring-stiffness maps are recreated on each call, so data
            // from a previous generation is not carried over.
            mapSupportCoord = new Dictionary<int, Tuple<int, int>>();
            mapSpringStiff = new Dictionary<int, IList<Tuple<int, double>>>();

            ianalysisModel.PrincipleAxisActive = Structure3D(structuralModel);

            var container = structuralModel.ContainerStorage;
            SetMeshSetup(cssAnalysisModel.MeshSetupData, modelCreationParam, container);
            AddNodes(cssAnalysisModel, container);
            AddMaterialsTda(cssAnalysisModel, container);
            AddMeshPointsMember1DTda(cssAnalysisModel, container, stiffnesses, loadCases);
            // This runs after the member mesh points are added, so the line-node map it copies
            // already contains the nodes created for 1D members.
            AddPointLines(cssAnalysisModel);
            var containerPointSupport = container.GetContainer<IPointSupportNode>();
            var containerRigidLinks = container.GetContainer<IRigidLink>();
            AddNodeSupports(cssAnalysisModel, loadCases, containerPointSupport, containerRigidLinks);
            AddFemElements1D(cssAnalysisModel, container);
            AddRigidLinks(cssAnalysisModel, container);
            AddFlexibleSupports(cssAnalysisModel, container);

            // Line supports are added only when the container storage holds a line-support
            // container.
            if (container.TryGetContainer<ILineSupportSegment>(out var containerLineSupport))
            {
                AddBeamLineSupports(cssAnalysisModel, structuralModel, loadCases, containerLineSupport);
            }

            StoreFemElem1DEccentricities(cssAnalysisModel);

            cssAnalysisModel.Commit();
        }

        /// <summary>
        /// Returns true only when a project data container exists, is non-empty, and its first item
        /// is non-null and marks the structure as 3D; otherwise it returns false.
        /// </summary>
        protected bool Structure3D(IStructuralModel structuralModel)
        {
            IContainer<GALVENO.ProjectData.IProjectData> containerProjectData;

            if (structuralModel.ContainerStorage.TryGetContainer(out containerProjectData) && containerProjectData.Any())
            {
                var projectData = containerProjectData.First();

                if ((projectData != null) && (projectData.TypeOfStructure == GALVENO.ProjectData.StructureType.Type3D))
                    return true;
            }
            return false;
        }

        private void AddPointLines(AnalysisModelK2 analysisModel)
        {

            // MapLineNodes1D is cleared and rebuilt from MapLineNodes. Each node list is copied
            // into a new list, so adding to or removing from a copy leaves the source list
            // unchanged, while the point objects themselves are shared.
            analysisModel.MapLineNodes1D.Clear();

            foreach (var item in analysisModel.MapLineNodes)
            {
                IList<IPoint3D> list = new List<IPoint3D>(item.Value);

                analysisModel.MapLineNodes1D.Add(item.Key, list);
            }
        }
    }
}
