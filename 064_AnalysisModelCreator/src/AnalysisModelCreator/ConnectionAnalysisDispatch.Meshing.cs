/*
 * Turns the connection's beam plates and standalone plates into shell members, each with a target
 * element size, and meshes them into the analysis model. GetBeamRegions or GetPlateRegions build
 * one member per plate, size it through GetSizeFromBB and record the size in platesElemSize. Welds
 * whose lines fall inside a plate become inner lines so that mesh nodes follow them.
 * AddBeamElements then runs SetMeshSizes to get one size per beam group and
 * CreateMeshOnLinesGroups to place points once on every boundary, opening and inner-line segment.
 * Because each segment is meshed once, regions that share a segment share its nodes. Finally each
 * member's interior is meshed under the shared mesher lock.
 */
using AnalysisModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;

namespace AnalysisModelCreator
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using SyneLin.Connections.Commands;
    using WelmeVan;
    using GALVENO.StructModel.Libraries.CrossSection;

    public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        /// <summary>
        /// The steps must run in this order, because the interior meshing reuses the boundary
        /// points that CreateMeshOnLinesGroups returns for every segment.
        /// </summary>
        public void AddBeamElements(IAnalysisModel analysisModel, IDictionary<int, IConnectedBeam> beams, IConnectionModel connectionModel, CancellationToken cancellationToken = default)
        {
            // GetBeamRegions fills this map. Each beam key points to its plate members, listed in
            // the same order in which those members are added to mems.
            IDictionary<int, IList<IMember2D>> beamsPlates = new Dictionary<int, IList<IMember2D>>();
            IDictionary<IMember2D, double> mems = GetBeamRegions(beams, connectionModel.Welds, beamsPlates);

            IDictionary<IRegion3D, IList<IPolyLine3D>> mapRegInnerLine = new Dictionary<IRegion3D, IList<IPolyLine3D>>();
            IList<double> elemSizes = new List<double>();

            // Computed once from the beams and passed unchanged to every MeshMember2D call below.
            var tubeFlags = GetTubeFlags(beams);
            // Fills mapRegInnerLine with one entry per plate region. It also appends one size per
            // member to elemSizes, in the order mems enumerates them.
            SetMeshSizes(mems, beamsPlates, mapRegInnerLine, elemSizes);
            IList<IRegion3D> segmentRegions = mapRegInnerLine.Keys.ToList();

            // Null is passed for the additional holes, so only outlines, openings and inner lines
            // are meshed. New boundary nodes are appended to analysisModel.Nodes.
            var segmentsToNodesBeam = this.CreateMeshOnLinesGroups(beamsPlates, segmentRegions, null, mapRegInnerLine, elemSizes, analysisModel.Nodes, cancellationToken);
            this.AddSegments(analysisModel, segmentsToNodesBeam);

            // update the size of elements if some plate is smaller then the ratio size for beam
            AdaptElementSize(connectionModel, mems, elemSizes);

            // i walks elemSizes in step with mems.Keys, so this loop depends on mems enumerating
            // in the same order SetMeshSizes used. AdaptElementSize ran after the boundary points
            // were created, so any change it makes to elemSizes reaches only these interior
            // meshing calls.
            int i = 0;
            // mesherLock serializes meshing. If the lock is not taken within lockTimeSpan, an
            // InvalidOperationException is thrown after the segments have already been added to
            // the model.
            if (Monitor.TryEnter(mesherLock, lockTimeSpan))
            {
                try
                {
                    foreach (var mem in mems.Keys)
                    {
                        this.MeshMember2D(mem, analysisModel as AnalysisModelK2, segmentsToNodesBeam, elemSizes[i++], this.plateHoleShearElements, tubeFlags);
                        // Cancellation is checked only between members, so a member that has
                        // started is always finished, and the members meshed before it stay in the
                        // model.
                        cancellationToken.ThrowIfCancellationRequested();
                    }
                }
                finally
                {
                    // Released in finally, so an exception or a cancellation inside the loop never
                    // leaves the lock held.
                    Monitor.Exit(mesherLock);
                }
            }
            else
            {
                throw new InvalidOperationException("Mesher lock time ouy");
            }
        }

        /// <summary>
        /// Creates meshes for mesh generators
        /// </summary>
        /// <param name="beamsPlates">Beam and it's plates. EG: Beam1 --> plate1, plate2</param>
        /// <param name="regions">Region to create MESH/s</param>
        /// <param name="plateAdditionalHoles">For all regions, if no additional holes, dictionary can be less items than regions</param>
        /// <param name="mapInnerLines">For all regions, if no inner lines, dictionary can be less items than regions</param>
        /// <param name="elementSizes">Element sizes that must be equals to regions count starting from 0 index</param>
        /// <param name="analysisNodes"></param>
        /// <param name="cancellationToken"></param>
        /// <returns>New segments with inner nodes for regions</returns>
        protected IDictionary<ISegment3D, IList<IPoint3D>> CreateMeshOnLinesGroups(IDictionary<int, IList<IMember2D>> beamsPlates, IList<IRegion3D> regions, IDictionary<IRegion3D, IDictionary<RefinePoint, IPolyLine3D>> plateAdditionalHoles, IDictionary<IRegion3D, IList<IPolyLine3D>> mapInnerLines, IList<double> elementSizes, IList<IPoint3D> analysisNodes, CancellationToken cancellationToken)
        {
            //store segmentes in regions
            IDictionary<int, IList<ISegment3D>> groupSegments = new Dictionary<int, IList<ISegment3D>>();
            // Target element size of each segment, taken from the region that first claimed the
            // segment.
            IDictionary<ISegment3D, double> segmentSizes = new Dictionary<ISegment3D, double>();
            IDictionary<ISegment3D, IList<IPoint3D>> meshPts = new Dictionary<ISegment3D, IList<IPoint3D>>();

            int regIndex = 0;

            // all segments of regions
            IDictionary<ISegment3D, IList<double>> allSegments = new Dictionary<ISegment3D, IList<double>>();

            // One dictionary per beam group, in beamsPlates order. Each holds only the segments
            // that group claimed first.
            IList<IDictionary<ISegment3D, IList<double>>> regionsSegments = new List<IDictionary<ISegment3D, IList<double>>>();

            foreach (var item in beamsPlates)
            {
                IDictionary<ISegment3D, IList<double>> relativeRegionSegments = new Dictionary<ISegment3D, IList<double>>();
                regionsSegments.Add(relativeRegionSegments);

                IList<ISegment3D> outerSegments = new List<ISegment3D>();
                // This list holds every segment the group claims, including opening and inner-line
                // segments, and is used later to add nodes per group.
                groupSegments.Add(item.Key, outerSegments);

                foreach (var plate in item.Value)
                {
                    // Only the first element of each member is read. Its region keys both lookup
                    // maps and supplies all the segments.
                    IRegion3D reg = plate.Elements2D[0].GeometricRegion;
                    IRegion3D reg3d = reg;

                    // regIndex advances once per plate across all groups. elementSizes therefore
                    // needs at least as many entries as plates in beamsPlates, in that enumeration
                    // order; otherwise an out-of-range exception is thrown.
                    double elementSize = elementSizes[regIndex++];
                    // Segments of outhline
                    var outlineSegments = reg3d.Outline.Segments;
                    foreach (ISegment3D segment in outlineSegments)
                    {
                        // dictionary of segments and relative positions gets whole space where holes can be defined on all segments
                        if (!allSegments.ContainsKey(segment))
                        {
                            // A segment belongs to the first region that reaches it, and its size
                            // comes from that region. Later regions sharing the segment neither
                            // resize it nor list it. The same list instance is stored in
                            // allSegments and relativeRegionSegments, so an in-place change made
                            // through one is seen through the other.
                            IList<double> relPostionsPoint = GetInitialRelativePositions();
                            allSegments.Add(segment, relPostionsPoint);
                            relativeRegionSegments.Add(segment, relPostionsPoint);
                            segmentSizes.Add(segment, elementSize);

                            // add it also in map
                            outerSegments.Add(segment);
                        }
                    }

                    // Opening segments are claimed the same way, with the plate's size, so the
                    // edges of holes are meshed at plate density.
                    foreach (var openingPlg in reg3d.Openings)
                    {
                        // Segments of holes
                        foreach (var segment in openingPlg.Segments)
                        {
                            if (!allSegments.ContainsKey(segment))
                            {
                                IList<double> relPostionsPoint = GetInitialRelativePositions();
                                allSegments.Add(segment, relPostionsPoint);
                                relativeRegionSegments.Add(segment, relPostionsPoint);
                                segmentSizes.Add(segment, elementSize);
                                outerSegments.Add(segment);
                            }
                        }
                    }

                    IDictionary<RefinePoint, IPolyLine3D> segmentsPlatesHoles;
                    // Additional holes are used only when the map is passed and has an entry for
                    // this region. AddBeamElements passes null, so this branch is skipped there.
                    if (plateAdditionalHoles != null && plateAdditionalHoles.TryGetValue(reg, out segmentsPlatesHoles))
                    {
                        foreach (var plg in segmentsPlatesHoles.Values)
                        {
                            foreach (var segment in plg.Segments)
                            {
                                if (!allSegments.ContainsKey(segment))
                                {
                                    IList<double> relPostionsPoint = GetInitialRelativePositions();
                                    allSegments.Add(segment, relPostionsPoint);
                                    relativeRegionSegments.Add(segment, relPostionsPoint);
                                    segmentSizes.Add(segment, elementSize);
                                    outerSegments.Add(segment);
                                }
                            }
                        }
                    }

                    IList<IPolyLine3D> innerLines;
                    // Inner lines, which come from weld lines inside the plate, become segments
                    // too, so mesh nodes are forced to lie along them.
                    if (mapInnerLines != null && mapInnerLines.TryGetValue(reg, out innerLines))
                    {
                        foreach (var pl in innerLines)
                        {
                            foreach (ISegment3D segment in pl.Segments)
                            {
                                if (!allSegments.ContainsKey(segment))
                                {
                                    IList<double> relPostionsPoint = GetInitialRelativePositions();
                                    allSegments.Add(segment, relPostionsPoint);
                                    relativeRegionSegments.Add(segment, relPostionsPoint);
                                    segmentSizes.Add(segment, elementSize);

                                    // add it also in map
                                    outerSegments.Add(segment);
                                }
                            }
                        }
                    }
                }
            }

            // Each group's segments are handled with their own dictionary. A segment claimed by an
            // earlier group does not appear here again.
            foreach (var regSegment in regionsSegments)
            {
                UpdateRelativePositions(regSegment, cancellationToken);
            }

            // Combines the positions from every group with each segment's size to produce the
            // points for all segments together.
            IDictionary<ISegment3D, IList<double>> resultPoints = SetSegmentSizes(allSegments, segmentSizes);
            IDictionary<ISegment3D, IList<AddPosition>> addPositions = new Dictionary<ISegment3D, IList<AddPosition>>();
            IDictionary<ISegment3D, IList<double>> segToMesh = AddInterMediatePoints(allSegments, resultPoints, addPositions);

            // Turns the relative positions along each segment into 3D points stored in meshPts.
            CreatePointsFromRelativePositions(segToMesh, meshPts);

            // Nodes are added group by group, only for the segments that group claimed. The points
            // of a shared segment therefore enter the node list through its first group only.
            foreach (var pair in groupSegments)
            {
                IDictionary<ISegment3D, IList<IPoint3D>> pts1 = new Dictionary<ISegment3D, IList<IPoint3D>>();
                foreach (ISegment3D segment3D in pair.Value)
                {
                    IList<IPoint3D> pts;
                    if (meshPts.TryGetValue(segment3D, out pts))
                    {
                        pts1.Add(segment3D, pts);
                    }
                }

                AddNodesToAnalysisModelLocal(pts1, analysisNodes);
            }

            // Covers the segments of all groups. Callers use it to look up boundary points while
            // meshing each member's interior.
            return meshPts;
        }

        /// <summary>
        /// Method to set element sizes. They are stored in the list elemSizes.
        /// </summary>
        /// <param name="mems">Structural members storing plates beams and element sizes.</param>
        /// <param name="items"></param>
        /// <param name="mapRegInnerLine"></param>
        /// <param name="elemSizes">List of element sizes.</param>
        private void SetMeshSizes(IDictionary<IMember2D, double> mems, IDictionary<int, IList<IMember2D>> items, IDictionary<IRegion3D, IList<IPolyLine3D>> mapRegInnerLine, IList<double> elemSizes)
        {
            // One shared size per plate, equal for all plates of the same beam group.
            var minPlaeSize = new Dictionary<IMember2D, double>();
            foreach (var item in items)
            {
                // The start value 1 acts as an upper bound. The group size is the smallest plate
                // size minus 0.0001 when any plate is below 1, and otherwise stays 1. Example:
                // plate sizes 0.02 and 0.015 give 0.015 − 0.0001 = 0.0149.
                double minSizePlate = 1;
                foreach (IMember2D plate in item.Value)
                {
                    GALVENO.Geometry3D.IRegion3D reg = plate.Elements2D[0].GeometricRegion;
                    // The indexer throws if the plate is missing from mems. Here every plate comes
                    // from GetBeamRegions, which adds it to both collections.
                    double key = mems[plate];

                    // Add throws if two plates share the same region object.
                    mapRegInnerLine.Add(reg, plate.Elements2D[0].InnerLines);

                    if (minSizePlate > key)
                    {
                        // -0.1mm to not create slightly smaller element when it reaches the size.One millimeter is still too much, buy 0.0001 m = 0.1 mm seems ok.
                        minSizePlate = key - 0.0001;
                    }
                }

                foreach (var plate in item.Value)
                {
                    minPlaeSize.Add(plate, minSizePlate);
                }
            }

            // Sizes are appended in mems order, and both AddBeamElements and
            // CreateMeshOnLinesGroups index this list by position.
            foreach (var plate in mems)
            {
                elemSizes.Add(minPlaeSize[plate.Key]);
            }
        }

        /// <summary>
        /// Creates inner lines that holes on plate cannot be near. This is used due to performance of mesher.
        /// </summary>
        /// <param name="plate">Connection plate.</param>
        /// <param name="innerWelds">Get welds on plate</param>
        /// <param name="innerLines">New created inner lines.</param>
        /// <returns>True if inner weld is on the plate.</returns>
        private bool GetInnerLines(IPlate plate, IDictionary<int, IWeld> innerWelds, IList<IPolyLine3D> innerLines)
        {

            // Only welds whose first connected part is this plate and that are not modelled by MPC
            // can add an inner line.
            foreach (var weld in innerWelds)
            {
                if (!weld.Value.UseMPC)
                {
                    if ((weld.Value.ConnectedParts[0] as IPlate).UniqueId == plate.UniqueId)
                    {
                        IRegion3D plt = plate.Geometry;
                        IPolyLine3D intPolyLine = weld.Value.Geometry.Line1;
                        ICollection<IPolyLine3D> intRes = new List<IPolyLine3D>();
                        // The weld's Line1 is kept whole, and only when the intersection test
                        // returns PolyLineInPolygonInPolyLineOut. The pieces collected in intRes
                        // are not used.
                        if (GeomOperation.Intersect(plt, intPolyLine, intRes) == IntersectionResults.PolyLineInPolygonInPolyLineOut)
                        {
                            innerLines.Add(intPolyLine);
                        }
                    }
                }
            }

            // Counts every entry in the list, including any that were there before the call. Every
            // caller shown passes a new, empty list.
            return innerLines.Count > 0;
        }

        /// <summary>
        /// Collects each distinct outline, opening and inner-line segment of every element of the
        /// members, each with its initial relative positions. A repeated segment keeps the first
        /// list.
        /// </summary>
        private IDictionary<ISegment3D, IList<double>> CreateRelPositions(IList<IMember2D> mems)
        {
            IDictionary<ISegment3D, IList<double>> segmentsRelPos = new Dictionary<ISegment3D, IList<double>>();
            foreach (IMember2D mem2D in mems)
            {
                foreach (IElement2D plg2D in mem2D.Elements2D)
                {
                    IRegion3D region = plg2D.GeometricRegion;
                    foreach (ISegment3D segment in region.Outline.Segments)
                    {
                        if (!segmentsRelPos.ContainsKey(segment))
                        {
                            IList<double> relPostionsPoint = GetInitialRelativePositions();
                            segmentsRelPos.Add(segment, relPostionsPoint);
                        }
                    }

                    foreach (var openingPlg in region.Openings)
                    {
                        foreach (var segment in openingPlg.Segments)
                        {
                            if (!segmentsRelPos.ContainsKey(segment))
                            {
                                IList<double> relPostionsPoint = GetInitialRelativePositions();
                                segmentsRelPos.Add(segment, relPostionsPoint);
                            }
                        }
                    }

                    foreach (var innerLine in plg2D.InnerLines)
                    {
                        foreach (var segment in innerLine.Segments)
                        {
                            if (!segmentsRelPos.ContainsKey(segment))
                            {
                                IList<double> relPostionsPoint = GetInitialRelativePositions();
                                segmentsRelPos.Add(segment, relPostionsPoint);
                            }
                        }
                    }
                }
            }

            return segmentsRelPos;
        }

        /// <summary>
        /// Each standalone plate becomes its own member and, when itemPlates is given, its own
        /// single-member group keyed by the part id.
        /// </summary>
        public IDictionary<IMember2D, double> GetPlateRegions(IConnectionModel connectionModel, IDictionary<int, IWeld> areaWelds, IDictionary<int, IList<IMember2D>> itemPlates)
        {
            IDictionary<IMember2D, double> mems = new Dictionary<IMember2D, double>();
            // get all plate regions
            foreach (var item in connectionModel.Parts)
            {
                int id = item.Value.UniqueId;
                IPlate plate = item.Value as IPlate;
                // Parts that are not plates, are not valid for analysis, or are negative are
                // skipped and get no size.
                if (plate != null && plate.IsValidForAnalysis && !plate.IsNegative())
                {
                    IMember2D mem = new Member2D();
                    mem.Id = id;
                    mem.Name = plate.Name;

                    var plg = new Element2D();
                    plg.Id = id;
                    plg.Thickness = plate.Thickness;
                    plg.GeometricRegion = plate.Geometry;
                    plg.Material = plate.Material;

                    // The plate LCS is read as a Matrix44, and its three axes build the coordinate
                    // system set on the region.
                    var lcs = plate.LCS as Matrix44;
                    (plg.GeometricRegion as Region3D).LCS = new GALVENO.Geometry3D.CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);
                    mem.Elements2D.Add(plg);

                    double elementRatio = this.meshSetup.NumEdgeElementPlate;
                    if (plate.PartType == ConnectionPartType.Stiffener)
                    {
                        // Halving the divisor doubles the size, so stiffeners get coarser
                        // elements. Example: a 0.4 by 0.2 plate with ratio 8 gives 0.05; as a
                        // stiffener, ratio 4 gives 0.1, before clamping.
                        elementRatio = this.meshSetup.NumEdgeElementPlate * 0.5;
                    }

                    IPolyLine3D bb3dPlateOutline = new PolyLine3D(plate.Geometry.Outline);
                    // The outline is projected into the plate's own LCS, so the bounds give its
                    // in-plane height and width.
                    GALVENO.Geometry2D.IPolyLine2D bb3d = GALVENO.Geometry3D.GeomOperation.ConvertTo2D(lcs, bb3dPlateOutline);
                    double key = this.GetSizeFromBB(bb3d.Bounds.Height, bb3d.Bounds.Width, elementRatio, false);

                    // slotted connectors specific only
                    key = AddSlottedInfluence(key, plate, connectionModel);

                    mems.Add(mem, key);
                    // Only the first size recorded for a part id is kept. The stored value is the
                    // size after the slotted-connector adjustment.
                    if (!this.platesElemSize.ContainsKey(item.Value.UniqueId))
                    {
                        this.platesElemSize.Add(item.Value.UniqueId, key);
                    }

                    IList<IPolyLine3D> holes = new List<IPolyLine3D>();

                    // Intermediate welds that end on this plate add inner lines. InnerLines is
                    // replaced only when at least one is found.
                    if (this.GetInnerLinesParts(plate, areaWelds, holes))
                    {
                        plg.InnerLines = holes;
                    }

                    if (itemPlates != null)
                    {
                        IList<IMember2D> itemPlate = new List<IMember2D>(1);
                        itemPlate.Add(mem);
                        // Add throws if a group with this part id already exists in itemPlates.
                        itemPlates.Add(id, itemPlate);
                    }
                }
            }     

            return mems;
        }

       /// <summary>
       /// Can lower a plate's size for connector grids whose first connected part is this plate,
       /// compared by reference.
       /// </summary>
       double AddSlottedInfluence(double size, IPlate plate, IConnectionModel connectionModel)
       {
            foreach (var connGrid in connectionModel.ConnectorGrids)
            {
                if (connGrid.Value != null)
                {
                    var connectorGrid = connGrid.Value;
                    if (connectorGrid.ConnectedParts.Any())
                    {
                        // A grid is checked when its first connected part is this plate; other
                        // grids are skipped.
                        if (connectorGrid.ConnectedParts[0].Plate == plate)
                        {
                            foreach (var con in connectorGrid.Fasteners)
                            {
                                // Only fasteners with a size factor above 1 are considered.
                                if (con.Properties.SizeFactor > 1 )
                                {
                                    // Example: diameter 0.02 and factor 1.5 give 0.666 × 0.02 ×
                                    // 1.5 = 0.01998.
                                    double newSize = 0.666 * con.Properties.Diameter * con.Properties.SizeFactor;

                                    if (newSize < size)
                                    {
                                        // Returns the first fastener, in enumeration order, whose
                                        // size is smaller, not the smallest across all fasteners.
                                        // No MinSize clamp is applied afterwards.
                                        return newSize;
                                    }
                                }
                                

                            }
                        }
                    }
                }
            }

            // The size is returned unchanged when no grid or fastener qualifies, including when
            // there are no grids.
            return size;
        }

        /// <summary>
        /// Creates inner lines that holes on plate cannot be near. This is used due to performance of mesher.
        /// </summary>
        /// <param name="plate">Quad plate.</param>
        /// <param name="innerWelds">Get welds on plate.</param>
        /// <param name="innerLines">New created inner lines.</param>
        /// <returns>True if inner weld is on the plate.</returns>
        private bool GetInnerLinesParts(IPlate plate, IDictionary<int, IWeld> innerWelds, IList<IPolyLine3D> innerLines)
        {
            foreach (var weld in innerWelds)
            {
                if ((weld.Value).Placement == WeldLinePlacemet.Intermediate)
                {
                    // This uses the weld's second connected part, whereas GetInnerLines matches
                    // the first.
                    IPlate item = (weld.Value).ConnectedParts[1] as IPlate;
                    if (item != null && plate != null && item.UniqueId == plate.UniqueId)
                    {
                        IRegion3D plt = plate.Geometry;
                        IPolyLine3D intPolyLine = (weld.Value).Geometry.Line2;
                        // When the weld has a related plate edge, a one-segment polyline made from
                        // that edge replaces Line2.
                        if ((weld.Value).Geometry.RelatedPltEdge != null)
                        {
                            intPolyLine = new PolyLine3D();
                            intPolyLine.Add((weld.Value).Geometry.RelatedPltEdge);
                        }

                        ICollection<IPolyLine3D> intRes = new List<IPolyLine3D>();
                        // As in GetInnerLines, the whole polyline is kept only for the
                        // PolyLineInPolygonInPolyLineOut result.
                        if (GeomOperation.Intersect(plt, intPolyLine, intRes) == IntersectionResults.PolyLineInPolygonInPolyLineOut)
                        {
                            innerLines.Add(intPolyLine);
                        }
                    }
                }
            }

            return innerLines.Count > 0;
        }

        /// <summary>
        /// Derives an element size from a bounding box. The longer side (or h alone for a one-plate
        /// beam) is divided by the divisor, a refinement is applied for slender shapes, and the
        /// result is clamped to the mesh setup limits.
        /// </summary>
        private double GetSizeFromBB(double h, double w, double divide, bool onePlateBeam)
        {
            double max = h > w ? h : w;
            // For a one-plate beam, h is used as the dividing length even when w is larger.
            if (onePlateBeam)
            {
                max = h;
            }

            double size = max / divide;
            double minLength = h < w ? h : w;
            // Only shapes with a side ratio above 5 are refined.
            if (max / minLength > 5)
            {
                // The test is equivalent to size² < 3 × minLength. Example: h 0.1, w 1.0, divisor
                // 10 give size 0.1; 0.1 < 3, so the size becomes 0.0333. When both sides are 0,
                // the ratio is NaN, the test fails and the size is later raised to MinSize.
                if (size < 3 * minLength / size)
                {
                    size = minLength / 3;
                }
            }

            // MinSize is applied before MaxSize, so if MinSize exceeds MaxSize the result is
            // MaxSize.
            if (size < this.meshSetup.MinSize)
            {
                size = this.meshSetup.MinSize;
            }

            if (size > meshSetup.MaxSize)
            {
                size = meshSetup.MaxSize;
            }

            return size;
        }

        /// <summary>
        /// Gets Plates Regions
        /// </summary>
        /// <param name="beams">Connected beams.</param>
        /// <param name="areaWelds">Area welds</param>
        /// <param name="beamPlates">Dictionary of beams and plates</param>
        /// <returns>Returns Dictionary with Key = Beam with plate and value is segment length</returns>
        public IDictionary<IMember2D, double> GetBeamRegions(IDictionary<int, IConnectedBeam> beams, IDictionary<int, IWeld> areaWelds, IDictionary<int, IList<IMember2D>> beamPlates)
        {
            IDictionary<IMember2D, double> regs = new Dictionary<IMember2D, double>();
            // The largest hollow cross-section among the eligible beams; it scales the
            // hollow-section divisor below.
            var rhsMaxSize = this.RhsMaxSize(beams);

            // create member and plate for each beam
            foreach (var connectedBeam in beams)
            {
                // Timber beams, timber sections, beams not valid for analysis and rods get no
                // plates and no size.
                if (connectedBeam.Value.IsTimberSection() == false && connectedBeam.Value.BeamType != BeamType.Timber && connectedBeam.Value.IsValidForAnalysis && !connectedBeam.Value.IsRod())
                {
                    double elementRatio = this.meshSetup.NumEdgeElement;
                    if (connectedBeam.Value.IsHollowSection())
                    {
                        elementRatio = this.meshSetup.NumEdgeElementRhs;
                        var bws = this.BoundsMaxVal(connectedBeam.Value.CrossSection);
                        // The 0.001 guards avoid dividing by a zero maximum. The largest hollow
                        // section keeps the full ratio, and smaller ones get a proportionally
                        // smaller divisor. Example: sections 0.15 and 0.3 with ratio 8 give 8 ×
                        // 0.15 / 0.3 = 4.
                        if (bws > 0.001 && rhsMaxSize > 0.001)
                        {
                            elementRatio *= bws / rhsMaxSize;
                        }
                    }
                    
                    var bb = connectedBeam.Value.BoundingBoxInLcs;
                    double height = 0;
                    double width = 0;
                    bool onPlateBeam = false;
                    // With several plates the beam's LCS bounding box is used. With exactly one
                    // plate that plate's box is used, and only its width counts, through
                    // onePlateBeam.
                    if (connectedBeam.Value.Plates.Count() > 1)
                    {
                        height = bb.Height;
                        width = bb.Width;
                    }
                    else if (connectedBeam.Value.Plates.Count() == 1)
                    {
                        var arcPlate = connectedBeam.Value.Plates.FirstOrDefault();
                        var bbox = arcPlate.Value.GetBoundingBox();

                        height = bbox.Width;
                        width = bbox.Length;
                        onPlateBeam = true;
                    }

                    // get size for beam
                    double size = this.GetSizeFromBB(height, width, elementRatio, onPlateBeam);

                    // For tubes with plates, the smaller in-plane dimension of the first plate
                    // replaces the computed size, clamped to MinSize and MaxSize.
                    if (connectedBeam.Value.IsTube() && connectedBeam.Value.Plates.Any())
                    {
                        var arcPlate = connectedBeam.Value.Plates.FirstOrDefault().Value;
                        size = GetPlateWidth(arcPlate);
                        if (size < meshSetup.MinSize)
                        {
                            size = this.meshSetup.MinSize;
                        }

                        if (size > meshSetup.MaxSize)
                        {
                            size = meshSetup.MaxSize;
                        }
                    }

                    var itemPlates = new List<IMember2D>();
                    if (beamPlates != null)
                    {
                        // A beam with no plates still gets an empty group when beamPlates is
                        // given.
                        beamPlates.Add(connectedBeam.Key, itemPlates);
                    }

                    foreach (var plate in connectedBeam.Value.Plates)
                    {
                        // Every plate of the beam receives the same size.
                        this.AddOnePlateOfBeam(regs, connectedBeam.Value, size, itemPlates, plate.Value, areaWelds);
                    }
                }
            }

            return regs;
        }

        /// <summary>
        /// Returns the max size of the Rhs section
        /// </summary>
        /// <param name="beams">connected beams</param>
        private double RhsMaxSize(IDictionary<int, IConnectedBeam> beams)
        {
            double maxSize = 0;
            foreach (var connectedBeam in beams)
            {
                // Unlike GetBeamRegions this filter has no rod check, so hollow rods still count
                // toward the maximum. It returns 0 when no hollow section qualifies.
                if (connectedBeam.Value.IsTimberSection() == false && connectedBeam.Value.BeamType != BeamType.Timber && connectedBeam.Value.IsValidForAnalysis && connectedBeam.Value.IsHollowSection())
                {
                    // get maximum bb of cross-section                       
                    double tmp = this.BoundsMaxVal(connectedBeam.Value.CrossSection);                        

                    maxSize = Math.Max(maxSize, tmp);
                }
            }          

            return maxSize;
        }

        private double BoundsMaxVal(ICrossSection css)
        {
            if (css != null)
            {
                // Returns the larger cross-section bound, or 0 for a null cross-section.
                return Math.Max(css.Bounds.Width, css.Bounds.Height);
            }

            return 0;
        }

        private double GetPlateWidth(IPlate arcPlate)
        {
            var bb = GeomOperation.ConvertTo2D(arcPlate.LCS, arcPlate.Geometry.Outline);
            // The outline is projected into the plate LCS, and the smaller in-plane dimension is
            // returned.
            return Math.Min(bb.Bounds.Height, bb.Bounds.Width);
        }

        /// <summary>
        /// Add one plate to the beam to the region
        /// </summary>
        /// <param name="regs">Map of regions to sizes</param>
        /// <param name="beam">Beam connected</param>
        /// <param name="size">The approximate size of the plate</param>
        /// <param name="plates">Map of beam and one of its plates</param>
        /// <param name="plate">A plate belong to hte beam</param>
        /// <param name="areaWelds">Dictionary of welds</param>
        private void AddOnePlateOfBeam(IDictionary<IMember2D, double> regs, IConnectedBeam beam, double size, IList<IMember2D> plates, IPlate plate, IDictionary<int, IWeld> areaWelds)
        {
            IMember2D mem = new Member2D();
            // The member name combines the beam name with the plate's part type and sequence, and
            // the member id is the plate's UniqueId.
            mem.Name = string.Format("{0}-{1}", beam.Name, plate.GetPartTypeNameWithSequence());
            plates.Add(mem);
            mem.Id = plate.UniqueId;
            var plg = new Element2D();
            plg.Id = plate.UniqueId;
            plg.Thickness = plate.Thickness;
            plg.GeometricRegion = plate.Geometry;
            IList<IPolyLine3D> innerLines = new List<IPolyLine3D>();
            // Inner lines come first from the beam's internal welds. Lines from area welds ending
            // on the plate are then appended to the element's InnerLines.
            if (this.GetInnerLines(plate, beam.InternalWelds, innerLines))
            {
                plg.InnerLines = innerLines;
            }

            IList<IPolyLine3D> holes = new List<IPolyLine3D>();
            if (this.GetInnerLinesParts(plate, areaWelds, holes))
            {
                foreach(var hole in holes)
                {
                    plg.InnerLines.Add(hole);
                }
            }

            plg.Material = plate.Material;

            // A capacity material registered for this plate's id replaces the plate material.
            if (this.listCapacityMat != null && this.listCapacityMat.TryGetValue(plate.UniqueId, out Tuple<IMaterial, DissipativeZoneSetting> capasityMat))
            {
                plg.Material = capasityMat.Item1;
            }

            var lcs = plate.LCS;
            (plg.GeometricRegion as Region3D).LCS = new GALVENO.Geometry3D.CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);

            mem.Elements2D.Add(plg);

            // The member is added to regs and to the beam's plate list at the same time, which
            // keeps their orders aligned for SetMeshSizes.
            regs.Add(mem, size);

            // As in GetPlateRegions, only the first size recorded for a plate id is kept.
            if (!this.platesElemSize.ContainsKey(plate.UniqueId))
            {
                this.platesElemSize.Add(plate.UniqueId, size);
            }
        }
    }
}
