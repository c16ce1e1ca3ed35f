/*
 * Builds and prepares an analysis model for a beam stability calculation. It can test whether a
 * solver load case is empty, append a fixed nonlinear-solution parameter set, and deep-copy one
 * AnalysisModelK2 into another. CreateModelPoints fills a point-keyed map of AxisPosition records
 * along a design member's 1D members, each holding its relative position along the whole chain
 * plus the element, eccentricity and local system on either side. AddImperfectionYToPoints reads
 * that map, together with a point-to-node-id map, to shift nodes in Y by a half-sine curve.
 * GetRotationStructure reads it to derive a tilt angle for lifting data.
 */
using System;
using GALVENO.Common;
using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Services.Common;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.StructModel.Structure;
using AnalysisModelCreator.Ltb;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// True only when all seven load collections are empty; any single nodal force, moment,
        /// surface, gravity, strain, line or temperature-time load makes the case non-empty.
        /// </summary>
        static bool IsEmptySolverLoadCase(AnalysisModel.SolverLoadCase solverLoadCase)
        {
            return solverLoadCase.ForcesInNode.Count == 0 &&
                solverLoadCase.MomentsInNode.Count == 0 &&
                solverLoadCase.LoadsSurface.Count == 0 &&
                solverLoadCase.LoadsGravity.Count == 0 &&
                solverLoadCase.InitialStrain.Count == 0 &&
                solverLoadCase.LoadLine.Count == 0 &&
                solverLoadCase.LoadTemperatureTime.Count == 0;
        }

        /// <summary>
        /// Appends one Nlparm6 whose ID is subCaseType and whose tolerances and iteration limits
        /// are fixed constants. Nothing checks for an existing entry, so calling twice with the
        /// same subCaseType adds two sets with equal IDs.
        /// </summary>
        static void SetNelParamsBase(AnalysisModelK2 analysisModel, int subCaseType)
        {
            Nlparm6 nelParams = new Nlparm6();
            nelParams.ID = subCaseType;
            nelParams.NLAcalculation = true;
            nelParams.NumIn = 1;
            nelParams.Mbis = 12;
            nelParams.Ucrit = true;
            nelParams.Ftol = 5e-3;
            nelParams.Fmax = 1.0;
            nelParams.Miter = 25;
            nelParams.Mdiv = 3;
            nelParams.EpsP = 1e-5;
            nelParams.EpsW = 1e-11;
            nelParams.ArcLength = false;
            analysisModel.NlParm6s.Add(nelParams);
        }

        /// <summary>
        /// Fills an already constructed target from a source. Most items are cloned through
        /// ICloneable, so editing the copy leaves the source untouched. Entries of MapMaterials,
        /// MapMaterialDiagrams, MapEmbedmentZones and MapSpcToNodes are added without cloning. The
        /// target collections are appended to, not cleared first.
        /// </summary>
        static void CopyAnalysisModel(AnalysisModelK2 to, AnalysisModelK2 from)
        {
            to.AnalysisType = from.AnalysisType;
            to.ExportResultType = from.ExportResultType;
            to.NlnGeom = from.NlnGeom;
            to.MeshSetupData = (from.MeshSetupData as ICloneable).Clone() as IMeshSetup;

            from.MaterialsIso.ForEach(x => to.MaterialsIso.Add(x.Clone() as MaterialIso));
            from.MaterialsDiagram.ForEach(x => to.MaterialsDiagram.Add((x as ICloneable).Clone() as IMaterialDiagram));
            from.MaterialsTemperatureDependentDiagram.ForEach(x => to.MaterialsTemperatureDependentDiagram.Add((x as ICloneable).Clone() as IMaterialTemperatureDependentDiagram));
            from.MaterialsNel.ForEach(x => to.MaterialsNel.Add((x as ICloneable).Clone() as IMaterialNonlinearity));
            from.MaterialsNelConcrete.ForEach(x => to.MaterialsNelConcrete.Add((x as ICloneable).Clone() as IMaterialNonlinearityConcrete));
            from.MaterialsNelConcreteMatS7.ForEach(x => to.MaterialsNelConcreteMatS7.Add((x as ICloneable).Clone() as IMaterialNonlinearityConcreteMatS7));
            from.MaterialsFoundation.ForEach(x => to.MaterialsFoundation.Add((x as ICloneable).Clone() as IMaterial30));
            from.MaterialsAnisotropic.ForEach(x => to.MaterialsAnisotropic.Add((x as ICloneable).Clone() as IMaterialAnisotropic));
            from.MaterialsHeatTransferIsotropic.ForEach(x => to.MaterialsHeatTransferIsotropic.Add((x as ICloneable).Clone() as IMaterialHeatTransferIsotropic));
            from.MaterialsThermalTemperatureDependence.ForEach(x => to.MaterialsThermalTemperatureDependence.Add((x as ICloneable).Clone() as IMaterialThermalTemperatureDependence));

            from.Nodes.ForEach(x => to.Nodes.Add((x as Node).Clone() as IPoint3D));
            from.PhysicalTypes1D.ForEach(x => to.PhysicalTypes1D.Add(x.Clone() as PhysicalType1DGeneral));
            from.MapMaterials.ForEach(x => to.MapMaterials.Add(x));
            from.MapMaterialDiagrams.ForEach(x => to.MapMaterialDiagrams.Add(x));

            // Links each source element to its clone so MapStructuralElem1D can be rebuilt to
            // point at the copied elements rather than the originals.
            IDictionary<IFemElement1D, IFemElement1D> mapElements = new Dictionary<IFemElement1D, IFemElement1D>();
            foreach (var femElem in from.FemElements1D)
            {
                IFemElement1D clone = (femElem as ICloneable).Clone() as IFemElement1D;
                to.FemElements1D.Add(clone);

                mapElements.Add(femElem, clone);
            }

            // Each structural id keeps its key, but its list is translated through mapElements. An
            // element missing from from.FemElements1D is silently dropped, so a source list {a, b}
            // where only a was cloned becomes {a'}.
            foreach (KeyValuePair<int, IList<IFemElement1D>> kvp in from.MapStructuralElem1D)
            {
                List<IFemElement1D> mapped = new List<IFemElement1D>(kvp.Value.Count);
                foreach (var femElem in kvp.Value)
                {
                    IFemElement1D elem;
                    if (mapElements.TryGetValue(femElem, out elem))
                    {
                        mapped.Add(elem);
                    }
                }

                to.MapStructuralElem1D.Add(kvp.Key, mapped);
            }


            // After cloning, the origin is re-pointed to the target node with the same Id, so the
            // coordinate system shares that copied node. The origin is cloned as a standalone
            // point only when no node matches. PointZ and PointZX are always cloned as standalone
            // points.
            foreach (ICord2R item in from.Cord2Rs)
            {
                ICord2R cordClone = (item as ICloneable).Clone() as ICord2R;
                cordClone.PointOrigin = to.Nodes.FirstOrDefault(it => (it as IModelItem).Id == (cordClone.PointOrigin as IModelItem).Id);
                if (cordClone.PointOrigin == null)
                {
                    cordClone.PointOrigin = (item.PointOrigin as Point3D).Clone() as IPoint3D;
                }
                cordClone.PointZ = (item.PointZ as Point3D).Clone() as IPoint3D;
                cordClone.PointZX = (item.PointZX as Point3D).Clone() as IPoint3D;
                to.Cord2Rs.Add(cordClone);
            }

            from.SinglePointsConstraint.ForEach(x => to.SinglePointsConstraint.Add((x as ICloneable).Clone() as ISinglePointConstraint));
            from.Rbes.ForEach(x => to.Rbes.Add((x as Rbe2).Clone() as Rbe2));
            from.Rbes3.ForEach(x => to.Rbes3.Add((x as ICloneable).Clone() as IRbe3));
            from.Mpcs.ForEach(x => to.Mpcs.Add((x as ICloneable).Clone() as IMpc));
            from.PBushs.ForEach(x => to.PBushs.Add((x as ICloneable).Clone() as IPBush));
            from.PBushs20.ForEach(x => to.PBushs20.Add((x as ICloneable).Clone() as IPBush20));
            from.CBushs.ForEach(x => to.CBushs.Add((x as ICloneable).Clone() as IFemElement1D));
            from.MapEmbedmentZones.ForEach(x => to.MapEmbedmentZones.Add(x));
            from.Springs.ForEach(x => to.Springs.Add((x as ICloneable).Clone() as ISpring));
            from.PGaps.ForEach(x => to.PGaps.Add((x as ICloneable).Clone() as IPGap));
            from.MapSpcToNodes.ForEach(x => to.MapSpcToNodes.Add(x));
            from.CGaps.ForEach(x => to.CGaps.Add((x as ICloneable).Clone() as ICGap));

            // Nonlinear parameter sets are copied as well, so a later SetNelParamsBase call on the
            // target adds to them.
            from.NlParm6s.ForEach(x => to.NlParm6s.Add((x as ICloneable).Clone() as INlparm6));
        }

        /// <summary>
        /// Gathers relative positions per element segment from CreateRelPositions1D and
        /// UpdateRelativePositions, and adds the support positions. AddInterMediatePoints then
        /// subdivides by elementSize. Each resulting point gets or updates an AxisPosition in
        /// mapAxisPoint.
        /// </summary>
        void CreateModelPoints(double elementSize, DesignMemberWrapper dmw,
            IDictionary<IPoint3D, AxisPosition> mapAxisPoint,
            SupportPosition leftSupport,
            SupportPosition rightSupport,
            IList<SupportPosition> intermediateSupport)
        {
            var members = dmw.DesignMember.Members.OfType<IMember1D>();

            IDictionary<ISegment3D, IList<double>> allRelPositions = CreateRelPositions1D(members);

            UpdateRelativePositions(allRelPositions);

            IList<double> relPositions;
            // A support position is added only when its element's segment is among the collected
            // segments; otherwise that support is ignored here.
            if (allRelPositions.TryGetValue(leftSupport.Element.LineSegment, out relPositions))
            {
                relPositions.Add(leftSupport.ElementRelPosition);
            }
            if (allRelPositions.TryGetValue(rightSupport.Element.LineSegment, out relPositions))
            {
                relPositions.Add(rightSupport.ElementRelPosition);
            }

            foreach (var iSupport in intermediateSupport)
            {
                if (allRelPositions.TryGetValue(iSupport.Element.LineSegment, out relPositions))
                {
                    relPositions.Add(iSupport.ElementRelPosition);
                }
            }

            IDictionary<ISegment3D, IList<double>> allPositions = AddInterMediatePoints(elementSize, null, allRelPositions);

            double memRelPos = 0.0;
            // Denominator for the member-chain relative position, taken as the sum of the member
            // geometry lengths.
            double totalLength = members.Sum(m => GeomOperation.GetLength(m.Geometry));

            foreach (var member in members)
            {
                for (int iElement = 0; iElement < member.Elements1D.Count; iElement++)
                {
                    IElement1D element = member.Elements1D[iElement];
                    ISegment3D line = element.LineSegment;
                    double elementLength = GeomOperation.GetLength(line);

                    // Indexing requires every element segment to have an entry in allPositions.
                    IList<double> relPos = allPositions[line];
                    for (int iPos = 0; iPos < relPos.Count; iPos++)
                    {
                        double relPositionOnElement = relPos[iPos];
                        double posMemberElem = elementLength * relPositionOnElement;

                        IPoint3D pntOnPos = null;
                        if (GeomOperation.GetPointOnSegment(line, relPositionOnElement, ref pntOnPos))
                        {
                            AxisPosition axisPosition;
                            // A point already in the map keeps its entry and gets further sides
                            // filled in. This happens, for example, at a shared end of adjacent
                            // elements if the point keys compare equal.
                            if (!mapAxisPoint.TryGetValue(pntOnPos, out axisPosition))
                            {
                                axisPosition = new AxisPosition();
                                mapAxisPoint.Add(pntOnPos, axisPosition);
                            }

                            // memRelPos is the length of all preceding elements. For elements of
                            // length 4 and 6 (total 10), position 0.5 on the second gives (4 + 3)
                            // / 10 = 0.7.
                            double relPos1DMember = (memRelPos + posMemberElem) / totalLength;
                            axisPosition.Position = pntOnPos;
                            axisPosition.RelPosition = relPos1DMember;

                            var lcs = element.GetLcsOnPosition(relPositionOnElement);
                            var eccentricity = element.GetEccentricity(relPositionOnElement);
                            // The first position of an element fills only the right side, the last
                            // only the left side, and interior positions fill both. A point shared
                            // by two consecutive elements can thus carry the previous element's
                            // end on its left and the next element's start on its right. An
                            // element with a single position takes only the first branch.
                            if (iPos == 0)
                            {
                                axisPosition.MemberRight = member;
                                axisPosition.ElementRight = element;
                                axisPosition.ElementRightRelPosition = relPositionOnElement;
                                axisPosition.RightEccAdv = LtbCalculationHelper.LocalCssEcc(element.CrossSectionBegin, 100);
                                axisPosition.RightEcc = eccentricity;
                                axisPosition.RightLcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);
                            }
                            else if (iPos == relPos.Count - 1)
                            {
                                axisPosition.MemberLeft = member;
                                axisPosition.ElementLeft = element;
                                axisPosition.ElementLeftRelPosition = relPositionOnElement;
                                axisPosition.LeftEccAdv = LtbCalculationHelper.LocalCssEcc(element.CrossSectionEnd, 100);
                                axisPosition.LeftEcc = eccentricity;
                                axisPosition.LeftLcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);
                            }
                            else
                            {
                                axisPosition.MemberLeft = member;
                                axisPosition.MemberRight = member;
                                axisPosition.ElementLeft = element;
                                axisPosition.ElementRight = element;
                                axisPosition.ElementLeftRelPosition = relPositionOnElement;
                                axisPosition.ElementRightRelPosition = relPositionOnElement;
                                axisPosition.RightEccAdv = LtbCalculationHelper.LocalCssEcc(element.CrossSectionBegin, 100);
                                axisPosition.RightEcc = eccentricity;
                                axisPosition.RightLcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);

                                axisPosition.LeftEccAdv = LtbCalculationHelper.LocalCssEcc(element.CrossSectionEnd, 100);
                                axisPosition.LeftEcc = eccentricity;
                                axisPosition.LeftLcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);
                            }
                        }
                    }
                    // Advanced after all positions of the element, so the next element's offsets
                    // start at its own beginning.
                    memRelPos += elementLength;
                }
            }
        }
        
        /// <summary>
        /// Adds a Y offset of maxImperfection · sin(π · RelPosition) to each mapped node: zero at
        /// both ends and the full value at mid-length. For example, maxImperfection 10 at
        /// RelPosition 0.25 gives about 7.07. Each moved node is also recorded in
        /// initialDeformation with that vector and a 0.0 second value. IDictionary.Add there
        /// requires that the ids are not already present.
        /// </summary>
        static void AddImperfectionYToPoints(IAnalysisModel analysisModel, IDictionary<IPoint3D, AxisPosition> mapAxisPoint, double maxImperfection,
            IDictionary<int, IList<int>> mapDependentNodes,
            IDictionary<IPoint3D, int> mapNodes,
            IDictionary<int, Tuple<Vector3D, double>> initialDeformation)
        {
            analysisModel.MapedNodes.Clear();
            // Points are processed in order of increasing relative position along the axis. A
            // dependent node reachable from several master nodes therefore receives the offset of
            // the first master it is reached from.
            var eeee = mapAxisPoint.Values.OrderBy(it => it.RelPosition).ToList();
            HashSet<int> hs = new HashSet<int>();
            for (int i = 0; i < eeee.Count; i++)
            {
                var axisPoint = eeee[i];
                var sin = System.Math.Sin(System.Math.PI * axisPoint.RelPosition) * maxImperfection;
                // Every axis point must have a node id in mapNodes.
                var id = mapNodes[axisPoint.Position];
                // The hash set ensures each node id is shifted only once, whether it is reached
                // directly or as a dependent node.
                if(hs.Add(id))
                {
                    analysisModel.MapedNodes[id].Y += sin;
                    initialDeformation.Add(id, Tuple.Create(new Vector3D(0, sin, 0.0), 0.0));
                }

                IList<int> listOfNodesToMove;
                // Dependent nodes move by the same amount as their master node, so parts attached
                // to it follow the imperfect axis.
                if (mapDependentNodes.TryGetValue(id, out listOfNodesToMove))
                {
                    foreach (var nodeDependedId in listOfNodesToMove)
                    {
                        if (hs.Add(nodeDependedId))
                        {
                            analysisModel.MapedNodes[nodeDependedId].Y += sin;
                            initialDeformation.Add(nodeDependedId, Tuple.Create(new Vector3D(0, sin, 0.0), 0.0));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only lifting data yields a nonzero result. The deformed members' centroid is projected
        /// onto the line through the origin along matrix.AxisX. The clockwise angle about AxisX
        /// from AxisZ to the vector between centroid and foot point is then folded into the range
        /// [−π/2, π/2].
        /// </summary>
        static double GetRotationStructure(AnalysisModelK2 analysisModel, ILTBData ltbData, IList<IMember1D> members, IDictionary<IPoint3D, AxisPosition> mapAxisPoint, IMatrix44 matrix, IDictionary<IPoint3D, int> mapNodes)
        {
            if (ltbData is ILTBDataLifting)
            {
                var member = GenerateDeformedMembers(analysisModel, members, mapAxisPoint, mapNodes);
                // make members from structure for calculate Centroid, its necessary for translation to add weight
                IPoint3D centroid = BeamDecomposition.GetCentroid(new List<IMember1D>() { member }, 123);
                var LineSegment3D = new LineSegment3D(new Point3D(0, 0, 0), GeomOperation.Add(new Point3D(0, 0, 0), matrix.AxisX));
                double parameter = 0;
                GeomOperation.GetPerpendicuralPoint(LineSegment3D, centroid, ref parameter);
                // Vector from the centroid to its perpendicular foot on the AxisX line. Its
                // direction relative to AxisZ gives the tilt of the structure about that axis.
                var vectorFromCentroidToAxixX = GeomOperation.Subtract(GeomOperation.Add(new Point3D(0, 0, 0), matrix.AxisX * parameter), centroid);
                // the angle between vertical plane and Axis Z is important to calculated the angle between Axis z and vector from centroid
                // becasue for example if the rotation of Beam will be 90 degree in real world the Vector will be 0...
                var angle = GeomOperation.GetClockwiseAngle(matrix.AxisZ, vectorFromCentroidToAxixX, matrix.AxisX);
                // Subtracting or adding π turns the vector the other way, so the result measures
                // the tilt whichever way the vector points. For example, 3π/4 becomes −π/4 and
                // −2π/3 becomes π/3.
                if (angle > System.Math.PI / 2)
                {

                    angle = angle - System.Math.PI;
                }
                else if (angle < -System.Math.PI / 2)
                {
                    angle = angle + System.Math.PI;
                }
                return angle;
            }
            // Transport data gives zero, the same value as any other data type that is not
            // lifting.
            if (ltbData is ILTBDataTransport)
            {
                return 0;
            }
            return 0;
        }
    }
}
