/*
 * Turns structural line loads into solver loads for one load case. Each load's path is optionally
 * shifted by initial imperfections, cut to its relative begin and end positions and split into
 * straight pieces. If the path lies on 2D regions, the load is spread onto region nodes through
 * AnalysisFreeLoad and added as nodal forces or moments. Otherwise it goes to the 1D member whose
 * geometry is the same polyline object, and each FEM beam element on it gets a linear line load of
 * solver type 0–2 (force) or 3–5 (moment), plus moments from eccentricity. Helpers map relative
 * positions on the polyline to linearly interpolated values at segment ends.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using WelmeVan;
using System;
using System.Collections.Generic;
using System.Windows;

namespace AnalysisModelCreator
{
    /// <summary>
    /// The base of dispatcher
    /// </summary>
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Appends results to analysisLoadCase's ForcesInNode, MomentsInNode and LoadLine lists. A
        /// null initialImperfections means the load geometry is used unchanged.
        /// </summary>
        protected void AddLineLoad(IList<ILoadOnLine> loadsOnLine, SolverLoadCase analysisLoadCase,
            IEnumerable<IElement2D> elems2D, IEnumerable<IMember1D> members1D, 
            IDictionary<int, IList<IFemElement2D>> mapFemElemGeometry, IAnalysisModel analysisModel,
            IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
        {
            // Caches the FEM node positions along each polyline, keyed by the polyline object, so
            // that several loads on the same line compute them once. The cache lives only for this
            // call.
            IDictionary<IPolyLine3D,IDictionary<int,double>> mapGeomLineNodePostions = new Dictionary<IPolyLine3D, IDictionary<int,double>>();
            foreach (var load in loadsOnLine)
            {
                var geomPline = load.GeometryPolyLine;
                // With imperfections every segment is moved into a new polyline. The member lookup
                // and the eccentricity interpolation further down still use the original
                // load.GeometryPolyLine.
                if (initialImperfections != null)
                {
                    geomPline = new PolyLine3D();
                    foreach (ISegment3D seg in load.GeometryPolyLine.Segments)
                        geomPline.Add(TransformSegmentByInitialImperfection(seg, initialImperfections));
                }
                // Only the loaded part of the path is kept and approximated by straight segments,
                // so that each piece can be passed on as a linear load with values at its two
                // ends.
                var plineDevided = GeomOperation.GetLinearSegments(GeomOperation.GetPartPolyline(geomPline,
                    load.RelativeBeginPosition, load.RelativeEndPosition), 0.5);

                // A non-empty result selects the 2D branch; an empty one sends the load to 1D
                // members.
                var elems2dOnLine = GetRegionsOnLine(plineDevided, elems2D, null);

                if (elems2dOnLine.Count > 0)
                {
                    // Any exception thrown while handling this load is caught below and the loop
                    // moves on to the next load, so this load then adds nothing to the load case.
                    try
                    {
                        var regionFem = GetElemsRegion(elems2dOnLine, mapFemElemGeometry);
                        // Region nodes are transformed using the first region found on the line,
                        // and that region's matrix also serves as the local system for every
                        // segment below.
                        AnalysisFreeLoad regLoadX = new AnalysisFreeLoad(CreateTransformedNodesForRegion(analysisModel.Nodes, elems2dOnLine[0]), regionFem, 2);
                        // A non-zero error number skips the load transfer, but ReleaseMem is still
                        // called afterwards.
                        if (regLoadX.GetErrNum() == 0)
                        {
                            Matrix44 matrix = GeomOperation.MatrixRegion(elems2dOnLine[0]);
                            foreach (var segment in plineDevided.Segments)
                            {
                                // Rotates the load's begin and end impulses out of this segment's
                                // local system into global axes. Relative positions are copied so
                                // interpolation along geomPline still works.
                                ILoadOnLine impulsGlob = TransformLineImpulseToglobal(segment.StartPoint, segment.EndPoint, load);

                                // Each global component (0 = X, 1 = Y, 2 = Z) is handled on its
                                // own. A component whose ends are both zero within 1e-3, or whose
                                // segment ends are not found on geomPline, returns false and adds
                                // nothing.
                                double begVal = 0;
                                double endVal = 0;
                                var begPoint = matrix.TransformToLCS(segment.StartPoint);
                                var endPoint = matrix.TransformToLCS(segment.EndPoint);

                                // Positions are measured on the whole geomPline, not on the cut
                                // polyline, because the load's relative begin and end refer to the
                                // whole line.
                                if (CalcInterpolatedImpuls(0, impulsGlob, geomPline, segment, out begVal, out endVal))
                                {
                                    regLoadX.AddLineLoad(begPoint, endPoint, begVal, endVal, 0);
                                }

                                if (CalcInterpolatedImpuls(1, impulsGlob, geomPline, segment, out begVal, out endVal))
                                {
                                    regLoadX.AddLineLoad(begPoint, endPoint, begVal, endVal, 1);
                                }

                                if (CalcInterpolatedImpuls(2, impulsGlob, geomPline, segment, out begVal, out endVal))
                                {
                                    regLoadX.AddLineLoad(begPoint, endPoint, begVal, endVal, 2);
                                }
                            }

                            // Collects the region load as forces in nodes, one list for each
                            // global direction.
                            var nodalForceX = regLoadX.GetAnalysedLoad(0, 0.01);
                            var nodalForceY = regLoadX.GetAnalysedLoad(1, 0.01);
                            var nodalForceZ = regLoadX.GetAnalysedLoad(2, 0.01);

                            // Only Load and MomentLoad types add anything; MomentLoad reuses the
                            // node force components as moment components.
                            if (load.Type == LoadType.Load)
                            {
                                AddIntoLoadCase(analysisLoadCase, nodalForceX);
                                AddIntoLoadCase(analysisLoadCase, nodalForceY);
                                AddIntoLoadCase(analysisLoadCase, nodalForceZ);
                            }
                            if (load.Type == LoadType.MomentLoad)
                            {
                                AddMomentsIntoLoadCase(analysisLoadCase, nodalForceX);
                                AddMomentsIntoLoadCase(analysisLoadCase, nodalForceY);
                                AddMomentsIntoLoadCase(analysisLoadCase, nodalForceZ);
                            }
                        }

                        // Frees the AnalysisFreeLoad; this is reached whenever no exception
                        // occurred, including the error-number case.
                        regLoadX.ReleaseMem();
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    // Beam branch: the load is applied element by element on the matching 1D
                    // member.
                    IPolyLine3D line = geomPline;
                    {
                        // The member is found by reference to the original geometry. If no member
                        // shares that polyline object, the load is dropped.
                        var member = GetElementsOnSegment(load.GeometryPolyLine, members1D);
                        if (member != null)
                        {
                            IDictionary<int, double> mapNodesPositions = null;
                            // Node positions are computed against `line`, which is the possibly
                            // shifted polyline, and stored for later loads on the same object.
                            if (!mapGeomLineNodePostions.TryGetValue(line, out mapNodesPositions))
                            {
                                mapNodesPositions = GetFemPointsPositions(analysisModel, line, member);
                                mapGeomLineNodePostions.Add(line, mapNodesPositions);
                            }
                            // GetImpulsElems fills this map with the member's local system at each
                            // selected element's begin position, for the direction conversions
                            // below.
                            IDictionary<IFemElement1D, Matrix44> lcss = new Dictionary<IFemElement1D, Matrix44>();
                            var elems = GetImpulsElems(load, geomPline, members1D, lcss, mapNodesPositions, analysisModel);
                            foreach (var femElem in elems)
                            {
                                // The element's end nodes form the segment whose ends receive
                                // interpolated values.
                                var beg = analysisModel.MapedNodes[femElem.IdBeginNode];
                                var end = analysisModel.MapedNodes[femElem.IdEndNode];

                                ISegment3D segment = new LineSegment3D(beg, end);
                                LoadImpulse begVal;
                                LoadImpulse endVal;
                                // If the load is zero at both ends, or a node is not found on
                                // geomPline, the return value is ignored and the element gets the
                                // load's own begin and end impulses unchanged.
                                CalcInterpolatedImpuls(load, geomPline, segment, out begVal, out endVal);
                                
                                Vector begEccVal;
                                Vector endEccVal;
                                // Eccentricities are interpolated along the original geometry,
                                // packed as (y, z) pairs: X holds the local y offset and Y the
                                // local z offset.
                                CalcInterpolatedVal(new Vector(load.ExY, load.ExZ), new Vector(load.ExYEnd, load.ExZEnd),
                                    load.RelativeBeginPosition, load.RelativeEndPosition,
                                    load.GeometryPolyLine, segment, out begEccVal, out endEccVal);

                                // Offset added to the component index: 0 gives force types 0–2, 3
                                // gives moment types 3–5.
                                int iType = 0;

                                // Local loads are rotated to global axes with the element's local
                                // system, so every value passed on below is global.
                                if (load.Direction == LoadDirection.Local)
                                {
                                    var lcs = lcss[femElem];
                                    //Begin forces
                                    begVal = GetGlobalValues(lcs, begVal);

                                    //End forces
                                    endVal = GetGlobalValues(lcs, endVal);
                                }

                                // Global projected loads are scaled by how much of the element is
                                // perpendicular to each axis.
                                if (load.Direction == LoadDirection.Global && load.LoadProjection == LoadProjection.Projected)
                                {
                                    var lcs = lcss[femElem];
                                    //Begin forces
                                    begVal = GetProjectedValues(lcs, begVal);
                                    
                                    //End forces
                                    endVal = GetProjectedValues(lcs, endVal);
                                }
                                
                                // Moment loads shift the component index into the moment range
                                // 3–5.
                                if (load.Type == LoadType.MomentLoad)
                                    iType = 3;


                                // A component is skipped only when both ends are zero within 1e-9,
                                // so a load that is zero at one end and not at the other is still
                                // kept.
                                for (int i = 0; i < 3; i++)
                                {
                                    double val1 = begVal.GetImpulse(i);
                                    double val2 = endVal.GetImpulse(i);

                                    if (!val1.IsZero(1e-9) || !val2.IsZero(1e-9))
                                        AddLoadLineImpuls(femElem.ID, val1, val2, i + iType, analysisLoadCase);
                                }

                                // Eccentricity moments apply only to force loads. They are skipped
                                // when both the interpolated load eccentricity and the element's
                                // own begin and end eccentricities are zero.
                                if (load.Type == LoadType.Load)
                                {
                                    if (begEccVal.Length.IsZero(1e-9) && endEccVal.Length.IsZero(1e-9))
                                    {
                                        // pri nulovych excentricitach funkcia nenahodi
                                        if (femElem.EccentricityBegin.Magnitude.IsZero(1e-9))
                                        {
                                            if (femElem.EccentricityEnd.Magnitude.IsZero(1e-9))
                                            {
                                                continue; 
                                            }
                                        }
                                    }

                                     // Global is always passed because begVal and endVal are
                                     // global at this point; the callee rotates them to local,
                                     // forms the moments and rotates back.
                                     GetGCSMomentFromEcc(LoadDirection.Global, lcss[femElem], femElem, analysisLoadCase, begVal, endVal, begEccVal, endEccVal);
                                }// Force

                            }// end elems
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scalar form marked Obsolete. It subtracts the element's local y and z eccentricity from
        /// the load eccentricities, computes moments per end with the scalar overload, and adds
        /// non-zero pairs as types 3, 4 and 5 with a 1e-10 tolerance.
        /// </summary>
        [Obsolete]
        private void GetGCSMomentFromEcc(LoadDirection loadDirection, Matrix44 matrix44, IFemElement1D femElem,
            SolverLoadCase analysisLoadCase,
            LoadImpulse begImpuls, LoadImpulse endImpuls, double eyB, double eyE, double ezB, double ezE)
        {
            double rx1G, ry1G, rz1G; //In Global CS
            double rx2G, ry2G, rz2G; //In Global CS      


            Vector3D eccBeg =
                matrix44.TransformToLCS(new Vector3D(femElem.EccentricityBeginX, femElem.EccentricityBeginY,
                    femElem.EccentricityBeginZ));
            Vector3D eccEnd =
                matrix44.TransformToLCS(new Vector3D(femElem.EccentricityEndX, femElem.EccentricityEndY,
                    femElem.EccentricityEndZ));
            eyB = eyB - eccBeg.DirectionY;
            ezB = ezB - eccBeg.DirectionZ;
            eyE = eyE - eccEnd.DirectionY;
            ezE = ezE - eccEnd.DirectionZ;

            GetGCSMomentFromEcc(loadDirection, matrix44, begImpuls.X, begImpuls.Y, begImpuls.Z, eyB, ezB, out rx1G,
                out ry1G, out rz1G);
            GetGCSMomentFromEcc(loadDirection, matrix44, endImpuls.X, endImpuls.Y, endImpuls.Z, eyE, ezE, out rx2G,
                out ry2G, out rz2G);

            if (!rx1G.IsEqual(0, 1e-10) || !rx2G.IsEqual(0, 1e-10))
            {
                AddLoadLineImpuls(femElem.ID, rx1G, rx2G, 3, analysisLoadCase);
            }

            if (!ry1G.IsEqual(0, 1e-10) || !ry2G.IsEqual(0, 1e-10))
            {
                AddLoadLineImpuls(femElem.ID, ry1G, ry2G, 4, analysisLoadCase);
            }

            if (!rz1G.IsEqual(0, 1e-10) || !rz2G.IsEqual(0, 1e-10))
            {
                AddLoadLineImpuls(femElem.ID, rz1G, rz2G, 5, analysisLoadCase);
            }
        }

        /// <summary>
        /// Builds local arm vectors (0, ey, ez) and subtracts the element's own eccentricity in
        /// local axes, so the arm is measured from the element axis. Example: load offset y 0.10
        /// and element offset y 0.02 give an arm of (0, 0.08, 0). Non-zero moment pairs are added
        /// as types 3–5.
        /// </summary>
        private void GetGCSMomentFromEcc(LoadDirection loadDirection, Matrix44 matrix44, IFemElement1D femElem,
            SolverLoadCase analysisLoadCase,
            LoadImpulse begImpuls, LoadImpulse endImpuls, Vector eB, Vector eE)
        {
            Vector3D eccBeg = matrix44.TransformToLCS(femElem.EccentricityBegin);
            Vector3D eccEnd = matrix44.TransformToLCS(femElem.EccentricityEnd);

            Vector3D eB3 = new Vector3D(0, eB.X, eB.Y);
            Vector3D eE3 = new Vector3D(0, eE.X, eE.Y);
            eB3 = eB3 - eccBeg;
            eE3 = eE3 - eccEnd;
            
            LoadImpulse r1;
            GetGCSMomentFromEcc(loadDirection, matrix44,  new Vector3D(begImpuls.X, begImpuls.Y, begImpuls.Z),eB3,out r1);
            LoadImpulse r2;
            GetGCSMomentFromEcc(loadDirection, matrix44, new Vector3D(endImpuls.X, endImpuls.Y, endImpuls.Z), eE3, out r2);

            for (int i = 0; i < 3; i++)
            {
                var val1 = r1.GetImpulse(i);
                var val2 = r2.GetImpulse(i);
                if (!val1.IsZero(1e-9) || !val2.IsZero(1e-9)) 
                    AddLoadLineImpuls(femElem.ID, val1, val2, i + 3, analysisLoadCase);
            }
        }

        /// <summary>
        /// Scalar form marked Obsolete. Global forces are rotated to local, then the moment vector
        /// (z·ey + y·ez, x·ey, x·ez) is formed and rotated back to global. The moment is rotated to
        /// global for both directions.
        /// </summary>
        [Obsolete]
        private void GetGCSMomentFromEcc(LoadDirection direction, Matrix44 lcs, double x, double y, double z, double ey,
            double ez, out double rx, out double ry, out double rz)
        {
            if (direction == LoadDirection.Global)
            {
                var loc = new Vector3D(x, y, z);
                var loc2 = lcs.TransformToLCS(loc);
                x = loc2.DirectionX;
                y = loc2.DirectionY;
                z = loc2.DirectionZ;
            }

            var vect1d = new Vector3D(z * ey + y * ez, x * ey, x * ez);
            var vect2s = lcs.TransformToGCS(vect1d);
            rx = vect2s.DirectionX;
            ry = vect2s.DirectionY;
            rz = vect2s.DirectionZ;
        }

        /// <summary>
        /// Computes the moment as e × F in local axes. Example: F = (0, 0, −10) and e = (0, 0.1, 0)
        /// give M = (−1, 0, 0). For Global direction, F is rotated to local first and M back to
        /// global; otherwise input and output both stay local.
        /// </summary>
        private void GetGCSMomentFromEcc(LoadDirection direction, Matrix44 lcs, Vector3D impulse, Vector3D e, out LoadImpulse r)
        {
            if (direction == LoadDirection.Global)
            {   
               impulse = lcs.TransformToLCS(impulse);
            }

            var vectF = new Vector3D(
                -impulse.DirectionY*e.DirectionZ + impulse.DirectionZ*e.DirectionY,
                impulse.DirectionX*e.DirectionZ - impulse.DirectionZ*e.DirectionX,
                -impulse.DirectionX*e.DirectionY + impulse.DirectionY*e.DirectionX);

            if (direction == LoadDirection.Global)
            {
                vectF = lcs.TransformToGCS(vectF);
            }

            r = new LoadImpulse(vectF.DirectionX, vectF.DirectionY, vectF.DirectionZ);
        }


        /// <summary>
        /// Returns a new LoadOnLine that carries only the rotated begin and end impulses and the
        /// relative positions; no geometry is set on it. The local system is built from the
        /// segment's two points.
        /// </summary>
        private ILoadOnLine TransformLineImpulseToglobal(IPoint3D beg, IPoint3D end, ILoadOnLine sructImpuls)
        {
            // Get matrix
            var mtx = GeomOperation.GetLCSMatrix(beg, end);
            var imp1 = new Vector3D(sructImpuls.Bimp.X, sructImpuls.Bimp.Y, sructImpuls.Bimp.Z);
            var imp2 = new Vector3D(sructImpuls.Eimp.X, sructImpuls.Eimp.Y, sructImpuls.Eimp.Z);
            
            var vqr1 = mtx.TransformToGCS(imp1);
            var vqr2 = mtx.TransformToGCS(imp2);

            ILoadOnLine c = new LoadOnLine();
            c.Bimp = new LoadImpulse(vqr1.DirectionX, vqr1.DirectionY, vqr1.DirectionZ);
            c.Eimp = new LoadImpulse(vqr2.DirectionX, vqr2.DirectionY, vqr2.DirectionZ);
            c.RelativeBeginPosition = sructImpuls.RelativeBeginPosition;
            c.RelativeEndPosition = sructImpuls.RelativeEndPosition;
            return c;
        }

        /// <summary>
        /// Scales each component by the length of the element axis projected onto the plane normal
        /// to that component's axis. Example: axis x = (0.6, 0, 0.8) multiplies X by 0.8, Y by 1.0
        /// and Z by 0.6, so a horizontal member keeps its full vertical load.
        /// </summary>
        public LoadImpulse GetProjectedValues(Matrix44 lcs, LoadImpulse impuls)
        {
            var axisOfElem = lcs.AxisX;

            impuls.X *= Math.Sqrt(axisOfElem.DirectionY * axisOfElem.DirectionY +
                                  axisOfElem.DirectionZ * axisOfElem.DirectionZ);
            impuls.Y *= Math.Sqrt(axisOfElem.DirectionZ * axisOfElem.DirectionZ +
                                  axisOfElem.DirectionX * axisOfElem.DirectionX);
            impuls.Z *= Math.Sqrt(axisOfElem.DirectionX * axisOfElem.DirectionX +
                                  axisOfElem.DirectionY * axisOfElem.DirectionY);
            return impuls;
        }

        /// <summary>
        /// A null local system returns the impulse unchanged; otherwise the components are rotated
        /// from local to global.
        /// </summary>
        public LoadImpulse GetGlobalValues(Matrix44 lcs, LoadImpulse impuls)
        {
            if (lcs != null)
            {
                var impulse = new Vector3D(impuls.X, impuls.Y, impuls.Z);
                var vqr1 = lcs.TransformToGCS(impulse);
                impuls.X = vqr1.DirectionX;
                impuls.Y = vqr1.DirectionY;
                impuls.Z = vqr1.DirectionZ;
            }

            return impuls;
        }

        /// <summary>
        /// Selects the member's FEM elements lying inside the loaded range and records each
        /// element's local system in lcss. An element qualifies only if both nodes have known
        /// positions, its begin is at or after RelativeBegin minus tolerance, and its end is at or
        /// before RelativeEnd plus tolerance. Adding the same element twice to lcss would throw.
        /// </summary>
        private IList<IFemElement1D> GetImpulsElems(ILoadOnLine sructImpuls, IPolyLine3D line, IEnumerable<IMember1D> members1D,
            IDictionary<IFemElement1D, Matrix44> lcss, 
            IDictionary<int, double> femPointsPositions, IAnalysisModel analysisModel)
        {
            IList<IFemElement1D> elems = new List<IFemElement1D>();
            
            double begPosOnLine = 0;
            double endPosOnLine = 0;
            int segIdBeg = 0;
            int segIdEnd = 0;
            // Segment indices are found on `line`, then used as indices into member.Elements1D.
            // This relies on the member having one Elements1D entry per polyline segment, in the
            // same order.
            GeomOperation.GetSegmentAtPosition(line, sructImpuls.RelativeBeginPosition, ref begPosOnLine, ref segIdBeg);
            GeomOperation.GetSegmentAtPosition(line, sructImpuls.RelativeEndPosition, ref endPosOnLine, ref segIdEnd);
            var geomPline = sructImpuls.GeometryPolyLine;
            var member = GetElementsOnSegment(geomPline, members1D);
            var lenghtLine = GeomOperation.GetLength(geomPline);
            double tolerance = 5e-3;

            // The absolute tolerance of 5e-3 is turned into a relative one for longer lines.
            // Example: length 10 gives 5e-4; lines of length 1 or less keep 5e-3.
            if (lenghtLine > 1)
                tolerance = tolerance / lenghtLine;

            if (member != null)
            {
                for (int idSeg = segIdBeg; idSeg <= segIdEnd; idSeg++)
                {
                    IElement1D segment = member.Elements1D[idSeg];
                    if (analysisModel.MapStructuralElem1D.ContainsKey(segment.Id))
                    {
                        foreach (var femElem in analysisModel.MapStructuralElem1D[segment.Id])
                        {
                            double begPos;
                            double endPos;
                            bool begPosFound = femPointsPositions.TryGetValue(femElem.IdBeginNode, out begPos);
                            bool endPosFound = femPointsPositions.TryGetValue(femElem.IdEndNode, out endPos);
                            if (begPosFound && endPosFound && sructImpuls.RelativeBeginPosition <= begPos + tolerance &&
                                endPos - tolerance <= sructImpuls.RelativeEndPosition)
                            {
                                elems.Add(femElem);
                                var pls = member.GetLcsOnPosition(begPos) as Matrix44;
                                lcss.Add(femElem, pls);
                            }
                        }
                    }
                }
            }

            return elems;
        }

        /// <summary>
        /// Same selection as the line-load overload, for strain loads. Here both the segment lookup
        /// and the member lookup use the load's own GeometryPolyLine.
        /// </summary>
        private IList<IFemElement1D> GetImpulsElems(IStrainLoadOnLine sructImpuls, IEnumerable<IMember1D> members1D,
            IDictionary<IFemElement1D, Matrix44> lcss,
            IDictionary<int, double> femPointsPositions, IAnalysisModel analysisModel)
        {
            IList<IFemElement1D> elems = new List<IFemElement1D>();

            var geomPline = sructImpuls.GeometryPolyLine;
            double begPosOnLine = 0;
            double endPosOnLine = 0;
            int segIdBeg = 0;
            int segIdEnd = 0;
            GeomOperation.GetSegmentAtPosition(geomPline, sructImpuls.RelativeBeginPosition, ref begPosOnLine,
                ref segIdBeg);
            GeomOperation.GetSegmentAtPosition(geomPline, sructImpuls.RelativeEndPosition, ref endPosOnLine,
                ref segIdEnd);
            var line = sructImpuls.GeometryPolyLine;
            var member = GetElementsOnSegment(line, members1D);
            var lenghtLine = GeomOperation.GetLength(line);
            double tolerance = 5e-3;

            if (lenghtLine > 1)
                tolerance = tolerance / lenghtLine;

            if (member != null)
            {
                for (int i = segIdBeg; i <= segIdEnd; i++)
                {
                    IElement1D segment = member.Elements1D[i];
                    if (analysisModel.MapStructuralElem1D.ContainsKey(segment.Id))
                    {
                        foreach (var femElem in analysisModel.MapStructuralElem1D[segment.Id])
                        {

                            double begPos;
                            double endPos;
                            bool begPosFound = femPointsPositions.TryGetValue(femElem.IdBeginNode, out begPos);
                            bool endPosFound = femPointsPositions.TryGetValue(femElem.IdEndNode, out endPos);

                            if (begPosFound && endPosFound && sructImpuls.RelativeBeginPosition <= begPos + tolerance &&
                                endPos - tolerance <= sructImpuls.RelativeEndPosition)
                            {
                                elems.Add(femElem);
                                var pls = member.GetLcsOnPosition(begPos) as Matrix44;
                                lcss.Add(femElem, pls);
                            }
                        }
                    }
                }
            }

            return elems;
        }

        /// <summary>
        /// Maps each FEM node of the member to its relative position on the polyline, with a
        /// tolerance of 1e-5. Nodes not found on the line are left out, and a node shared by two
        /// elements keeps its first position.
        /// </summary>
        private IDictionary<int, double> GetFemPointsPositions(IAnalysisModel analysisModel, IPolyLine3D geompLine, IMember1D structMember)
        {
            IDictionary<int, double> mapNodeIDPosition = new Dictionary<int, double>();
            double begPos = 0;
            double endPos = 0;

            foreach (var seg in structMember.Elements1D)
            {
                foreach (var femElelm in analysisModel.MapStructuralElem1D[seg.Id])
                {
                    var begPoint3D = analysisModel.MapedNodes[femElelm.IdBeginNode];
                    var endPoint3D = analysisModel.MapedNodes[femElelm.IdEndNode];
                    // The ContainsKey check comes first, so a node already mapped is not located
                    // on the line again.
                    if (!mapNodeIDPosition.ContainsKey(femElelm.IdBeginNode) && GeomOperation.GetRelativePosition(geompLine, begPoint3D, ref begPos, 1e-5))
                        mapNodeIDPosition.Add(femElelm.IdBeginNode, begPos);
                    if (!mapNodeIDPosition.ContainsKey(femElelm.IdEndNode) && GeomOperation.GetRelativePosition(geompLine, endPoint3D, ref endPos, 1e-5))
                        mapNodeIDPosition.Add(femElelm.IdEndNode, endPos);
                }
            }

            return mapNodeIDPosition;
        }

        /// <summary>
        /// Stores one linear element load: values at the element's begin and end, a type index (0–2
        /// force, 3–5 moment, as used above), and the load case ID.
        /// </summary>
        public void AddLoadLineImpuls(int ideElem, double loadP1, double loadP2, int loadType, SolverLoadCase analysisLoadCase)
        {
            IPload1 load = new Pload1();
            load.IdElement = ideElem;
            load.LoadP1 = loadP1;
            load.LoadP2 = loadP2;
            load.LoadType = loadType;
            load.ID = analysisLoadCase.ID;
            analysisLoadCase.LoadLine.Add(load);
        }

        /// <summary>
        /// Compares with ==, which for interface-typed values is reference equality, so only the
        /// same polyline object matches. The first match wins.
        /// </summary>
        private IMember1D GetElementsOnSegment(IPolyLine3D geompLine, IEnumerable<IMember1D> members1D)
        {
            foreach (IMember1D structMember in members1D)
            {
                if (structMember.Geometry == geompLine)
                    return structMember;
            }

            return null;
        }

        /// <summary>
        /// Adds the force objects themselves after stamping them with the load case ID. Forces that
        /// fail IsValidImpuls(0.01) are dropped.
        /// </summary>
        protected void AddIntoLoadCase(SolverLoadCase analysisLoadCase, IList<ForceInNode> nodalForceX)
        {
            foreach (ForceInNode forceNode in nodalForceX)
            {
                if (forceNode.IsValidImpuls(0.01))
                {
                    forceNode.ID = analysisLoadCase.ID;
                    analysisLoadCase.ForcesInNode.Add(forceNode);
                }
            }
        }

        /// <summary>
        /// Creates a moment for each valid force, reading ForceX/Y/Z as MomentX/Y/Z on the same
        /// node.
        /// </summary>
        protected void AddMomentsIntoLoadCase(SolverLoadCase analysisLoadCase, IList<ForceInNode> nodalForce)
        {
            foreach (ForceInNode forceNode in nodalForce)
            {
                if (forceNode.IsValidImpuls(0.01))
                {
                    MomentInNode f = new MomentInNode();
                    f.IdNode = forceNode.IdNode;
                    f.ID = analysisLoadCase.ID;
                    f.MomentX = forceNode.ForceX;
                    f.MomentY = forceNode.ForceY;
                    f.MomentZ = forceNode.ForceZ;
                    analysisLoadCase.MomentsInNode.Add(f);
                }
            }
        }

        /// <summary>
        /// Interpolates a scalar linearly in relative position. Example: 2 at 0.2 and 6 at 0.6 give
        /// a slope of 10, so segment ends at 0.3 and 0.5 get 3 and 5. It returns false with zero
        /// outputs when both values are zero within 1e-3, an end is not found within 1e-4, or the
        /// range is 1e-6 or less.
        /// </summary>
        public bool CalcInterpolatedVal(double eBegin, double eEnd, double xBegin, double xEnd,
            IPolyLine3D plineDivided, ISegment3D seg, out double begVal, out double endVal)
        {
            const double tol = 1e-4;
            double begPosOnLineBegSegment = 0;
            double begPosOnLineEndSegment = 0;
            begVal = 0;
            endVal = 0;

            if (eBegin.IsEqual(0, 1.0e-3) &&
                eEnd.IsEqual(0, 1.0e-3))
            {
                return false;
            }
            
            bool foundBeg = GeomOperation.GetRelativePosition(plineDivided, seg.StartPoint, ref begPosOnLineBegSegment, tol);
            bool foundEnd = GeomOperation.GetRelativePosition(plineDivided, seg.EndPoint, ref begPosOnLineEndSegment, tol);

            if (foundBeg && foundEnd)
            {
                var distImputs = eEnd - eBegin;
                var lineDist = xEnd - xBegin;
                if (lineDist > 1.0e-6)
                {
                    var d1 = begPosOnLineBegSegment - xBegin;
                    var d2 = begPosOnLineEndSegment - xBegin;
                    begVal = d1 * (distImputs / lineDist);
                    endVal = d2 * (distImputs / lineDist);

                    begVal = begVal + eBegin;
                    endVal = endVal + eBegin;

                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Vector form of the same interpolation. On false the outputs keep eB and eE, so callers
        /// that ignore the result still get the end values.
        /// </summary>
        public bool CalcInterpolatedVal(Vector eB, Vector eE, double xB, double xE,IPolyLine3D plineDivided,
            ISegment3D seg, out Vector begVal, out Vector endVal)
        {
            const double tol = 1e-4;
            double begPosOnLineBegSegment = 0;
            double begPosOnLineEndSegment = 0;
            begVal = eB;
            endVal = eE;

            if (eB.Length.IsZero(1.0e-3) && eE.Length.IsZero(1.0e-3))
            {
                return false;
            }

            bool foundBeg = GeomOperation.GetRelativePosition(plineDivided, seg.StartPoint, ref begPosOnLineBegSegment, tol);
            bool foundEnd = GeomOperation.GetRelativePosition(plineDivided, seg.EndPoint, ref begPosOnLineEndSegment, tol);

            if (foundBeg && foundEnd)
            {
                var distImputs = eE - eB;
                var lineDist = xE - xB;
                if (lineDist > 1.0e-6)
                {
                    var d1 = begPosOnLineBegSegment - xB;
                    var d2 = begPosOnLineEndSegment - xB;
                    var factor = distImputs / lineDist;
                    begVal = eB + factor * d1;
                    endVal = eB + factor * d2;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Interpolates one impulse component between the load's relative begin and end positions.
        /// On false both outputs are 0, which makes the caller skip that component.
        /// </summary>
        public bool CalcInterpolatedImpuls(int component, ILoadOnLine sructImpuls, IPolyLine3D plineDivided, ISegment3D seg,
            out double begVal, out double endVal)
        {
            const double tol = 1e-4;
            double valBeg = sructImpuls.Bimp.GetImpulse(component);
            double valEnd = sructImpuls.Eimp.GetImpulse(component);
            double begPosOnLineBegSegment = 0;
            double begPosOnLineEndSegment = 0;

            begVal = 0;
            endVal = 0;

            if (valBeg.IsEqual(0, 1.0e-3) &&
                valEnd.IsEqual(0, 1.0e-3))
            {
                return false;
            }

            bool foundBeg = GeomOperation.GetRelativePosition(plineDivided, seg.StartPoint, ref begPosOnLineBegSegment, tol);
            bool foundEnd = GeomOperation.GetRelativePosition(plineDivided, seg.EndPoint, ref begPosOnLineEndSegment, tol);

            if (foundBeg && foundEnd)
            {
                var distImputs = valEnd - valBeg;
                var lineDist = sructImpuls.RelativeEndPosition - sructImpuls.RelativeBeginPosition;
                if (lineDist > 1.0e-6)
                {
                    var d1 = begPosOnLineBegSegment - sructImpuls.RelativeBeginPosition;
                    var d2 = begPosOnLineEndSegment - sructImpuls.RelativeBeginPosition;
                    begVal = d1 * (distImputs / lineDist);
                    endVal = d2 * (distImputs / lineDist);

                    begVal = begVal + valBeg;
                    endVal = endVal + valBeg;
                   
                    return true;
                }
            }

            
            return false;
        }

        /// <summary>
        /// Interpolates the whole impulse at once. On false the outputs are the load's own begin
        /// and end impulses. The early exit applies only when both impulses pass IsZero.
        /// </summary>
        public bool CalcInterpolatedImpuls(ILoadOnLine sructImpuls, IPolyLine3D plineDivided, ISegment3D seg,
            out LoadImpulse begVal, out LoadImpulse endVal)
        {
            const double tol = 1e-4;
            LoadImpulse valBeg = sructImpuls.Bimp;
            LoadImpulse valEnd = sructImpuls.Eimp;
            double begPosOnLineBegSegment = 0;
            double begPosOnLineEndSegment = 0;

            begVal = valBeg;
            endVal = valEnd;

            if (valBeg.IsZero() && valEnd.IsZero())
                return false;

            bool foundBeg = GeomOperation.GetRelativePosition(plineDivided, seg.StartPoint, ref begPosOnLineBegSegment, tol);
            bool foundEnd = GeomOperation.GetRelativePosition(plineDivided, seg.EndPoint, ref begPosOnLineEndSegment, tol);

            if (foundBeg && foundEnd)
            {
                var lineDist = sructImpuls.RelativeEndPosition - sructImpuls.RelativeBeginPosition;
                var distImputs = valEnd - valBeg;
                if (lineDist > 1.0e-6)
                {
                    var d1 = begPosOnLineBegSegment - sructImpuls.RelativeBeginPosition;
                    var d2 = begPosOnLineEndSegment - sructImpuls.RelativeBeginPosition;
                    var f = distImputs / lineDist;
                    begVal = valBeg + f * d1;
                    endVal = valBeg + f * d2;
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Gathers the FEM 2D elements of all given regions by their model-item Id. Regions without
        /// an entry add nothing, and an element listed under two regions is added twice.
        /// </summary>
        protected IList<IFemElement2D> GetElemsRegion(IList<IRegion3D> regions, IDictionary<int, IList<IFemElement2D>> mapFemElemGeometry)
        {
            IList<IFemElement2D> elems = new List<IFemElement2D>();
            foreach (var region3D in regions)
            {
                int idgeom = (region3D as IModelItem).Id;
                if (mapFemElemGeometry.ContainsKey(idgeom))
                {
                    foreach (var femElem in mapFemElemGeometry[idgeom])
                    {
                        elems.Add(femElem);
                    }
                }
            }

            return elems;
        }
    }
}
