/*
 * Builds the data for line impulse loads on 2D finite elements. It projects model nodes into a
 * region's local plane, keeping each node's id. It finds the structural regions whose edges hold
 * points of a dividing polyline. It turns a linearly varying begin/end impulse into one surface
 * load record per element edge. AddLineImpuls is the only method here that calls another: it hands
 * each interpolated value to SetFem2DNodeImpuls, which picks the node slot.
 */
#nullable disable
using AnalysisModel;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Each point goes into the region's local system, using the matrix from
        /// GeomOperation.MatrixRegion. Only points whose local Z is within 0.01 of zero are kept,
        /// so nodes off the region plane are dropped and the result can be shorter than the input.
        /// </summary>
        protected IList<IPoint3D> CreateTransformedNodesForRegion(IList<IPoint3D> amodelNodes, IRegion3D region)
        {
            IList<IPoint3D> transformedIPoints = new List<IPoint3D>();
            Matrix44 mtx = GeomOperation.MatrixRegion(region);
            foreach (IPoint3D point in amodelNodes)
            {
                Node node = new Node(mtx.TransformToLCS(point) as Point3D);

                //vezmu jen body lezici v xy plose 
                if (GALVENO.Extension.IsEqual(node.Z, 0, 0.01))
                {
                    // Every point must implement IModelItem, because the `as` cast gives null
                    // otherwise and reading Id then throws. The copied id lets callers match a
                    // local node back to its source point.
                    node.Id = (point as IModelItem).Id;
                    transformedIPoints.Add(node);
                }
            }

            return transformedIPoints;
        }


        /// <summary>
        /// Unlike the overload above, this one uses a given local system and keeps every point. It
        /// flattens each point by forcing local Z to 0 instead of filtering, so the output count
        /// equals the input count. For example, local (2, 3, 0.5) becomes node (2, 3, 0) with the
        /// source id.
        /// </summary>
        public IList<IPoint3D> CreateTransformedNodesForRegion(IList<IPoint3D> amodelNodes, IMatrix44 lcs)
        {
            IList<IPoint3D> transformedIPoints = new List<IPoint3D>();

            foreach (IPoint3D point in amodelNodes)
            {
                IPoint3D pointLcs = lcs.TransformToLCS(point);
                pointLcs.Z = 0;

                Node node = new Node(pointLcs as Point3D);
                node.Id = (point as IModelItem).Id;
                transformedIPoints.Add(node);
            }

            return transformedIPoints;
        }


        protected IList<IRegion3D> GetRegionsOnLine(IPolyLine3D plineDivide, IEnumerable<IElement2D> elems2D, IAnalysisModel analysisModel)
        {
            // regions0 and elements0 are filled together, so entry i of one belongs to entry i of
            // the other while collecting; only regions0 is pruned later.
            IList<IRegion3D> regions0 = new List<IRegion3D>();
            IList<IElement2D> elements0 = new List<IElement2D>();
            // The six checks below differ only in the point tested (segment start or end) and the
            // edge result accepted. Any other IsPointOn result adds nothing. The Contains test
            // stops a region that matches several times from being added twice.
            foreach (ISegment3D segment in plineDivide.Segments)
            {
                foreach (IElement2D elem2dIm in elems2D)
                {
                    // cely segment na hrane
                    if (GeomOperation.IsPointOn(elem2dIm.GeometricRegion, segment.StartPoint, 0.0001).Equals(IntersectionResults.Edge3D_1st) &&
                        !regions0.Contains(elem2dIm.GeometricRegion))
                    {
                        regions0.Add(elem2dIm.GeometricRegion);
                        elements0.Add(elem2dIm);
                    }
                    // cely segment na hrane
                    if (GeomOperation.IsPointOn(elem2dIm.GeometricRegion, segment.StartPoint, 0.0001).Equals(IntersectionResults.Edge3D_2nd) &&
                        !regions0.Contains(elem2dIm.GeometricRegion))
                    {
                        regions0.Add(elem2dIm.GeometricRegion);
                        elements0.Add(elem2dIm);
                    }
                    // cely segment na hrane
                    if (GeomOperation.IsPointOn(elem2dIm.GeometricRegion, segment.StartPoint, 0.0001).Equals(IntersectionResults.Edge3D_3rd) &&
                        !regions0.Contains(elem2dIm.GeometricRegion))
                    {
                        regions0.Add(elem2dIm.GeometricRegion);
                        elements0.Add(elem2dIm);
                    }

                    // cely segment na hrane
                    if (GeomOperation.IsPointOn(elem2dIm.GeometricRegion, segment.EndPoint, 0.0001).Equals(IntersectionResults.Edge3D_1st) &&
                        !regions0.Contains(elem2dIm.GeometricRegion))
                    {
                        regions0.Add(elem2dIm.GeometricRegion);
                        elements0.Add(elem2dIm);
                    }
                    // cely segment na hrane
                    if (GeomOperation.IsPointOn(elem2dIm.GeometricRegion, segment.EndPoint, 0.0001).Equals(IntersectionResults.Edge3D_2nd) &&
                        !regions0.Contains(elem2dIm.GeometricRegion))
                    {
                        regions0.Add(elem2dIm.GeometricRegion);
                        elements0.Add(elem2dIm);
                    }
                    // cely segment na hrane
                    if (GeomOperation.IsPointOn(elem2dIm.GeometricRegion, segment.EndPoint, 0.0001).Equals(IntersectionResults.Edge3D_3rd) &&
                        !regions0.Contains(elem2dIm.GeometricRegion))
                    {
                        regions0.Add(elem2dIm.GeometricRegion);
                        elements0.Add(elem2dIm);
                    }
                }
            }

            if (analysisModel != null)
            {
                // A closed copy of the polyline becomes the outline of a temporary region, so mesh
                // nodes can be tested against its edge with the same IsPointOn call.
                IRegion3D inputCrack = new Region3D();
                inputCrack.Outline = new PolyLine3D(plineDivide);
                inputCrack.Outline.Close();

                // region konci na triede
                foreach (IElement2D elem2d in elements0)
                {
                    IList<IFemElement2D> elements;
                    // An element with no entry in MapStructuralElem2D keeps exist false and so
                    // loses its region below.
                    bool exist = false;

                    if (analysisModel.MapStructuralElem2D.ContainsKey(elem2d.Id))
                    {
                        elements = analysisModel.MapStructuralElem2D[elem2d.Id];
                        foreach (IFemElement2D femElement2D in elements)
                        {
                            IPoint3D node0 = analysisModel.MapedNodes[femElement2D.IdNode0];
                            IPoint3D node1 = analysisModel.MapedNodes[femElement2D.IdNode1];
                            IPoint3D node2 = analysisModel.MapedNodes[femElement2D.IdNode2];

                            // Only Edge3D_1st counts for mesh nodes. The first element with a node
                            // on the polyline ends the scan for that structural element.
                            if (GeomOperation.IsPointOn(inputCrack, node0, 0.0001).Equals(IntersectionResults.Edge3D_1st) ||
                                GeomOperation.IsPointOn(inputCrack, node1, 0.0001).Equals(IntersectionResults.Edge3D_1st) ||
                                GeomOperation.IsPointOn(inputCrack, node2, 0.0001).Equals(IntersectionResults.Edge3D_1st))
                            {
                                exist = true;
                                break;
                            }

                            // Quad elements have a fourth node, checked the same way; triangles
                            // stop after three.
                            if (femElement2D.IsQuad4)
                            {
                                IPoint3D node3 = analysisModel.MapedNodes[femElement2D.IdNode3];

                                if (GeomOperation.IsPointOn(inputCrack, node3, 0.0001).Equals(IntersectionResults.Edge3D_1st))
                                {
                                    exist = true;
                                    break;
                                }
                            }   
                        }
                    }

                    // A region was added at most once, so Remove takes out its single entry. The
                    // returned list keeps the order in which the regions were first found.
                    if (!exist && regions0.Contains(elem2d.GeometricRegion))
                    {
                        regions0.Remove(elem2d.GeometricRegion);
                    }
                }
            }



            return regions0;
        }

        /// <summary>
        /// xyz picks component 0 = X, 1 = Y, 2 = Z of the begin and end impulse vectors. Any other
        /// value leaves both at zero, and the method returns at the next check without adding a
        /// load.
        /// </summary>
        protected void AddLineImpuls(int xyz, ILoadOnLine sructImpuls, Vector3D loadVector,  double relbeg, double relend, SolverLoadCase analysisLoadCase, NodesFemElem2DEdge femElem)
        {
            double Bimp = 0;
            double Eimp = 0;
            switch (xyz)
            {
                case 0:
                    Bimp = sructImpuls.Bimp.X;
                    Eimp = sructImpuls.Eimp.X;
                    break;
                case 1:
                    Bimp = sructImpuls.Bimp.Y;
                    Eimp = sructImpuls.Eimp.Y;
                    break;
                case 2:
                    Bimp = sructImpuls.Bimp.Z;
                    Eimp = sructImpuls.Eimp.Z;
                    break;
            }
            // If both ends are within 1e-10 of zero, no record is created.
            if (GALVENO.Extension.IsEqual(Bimp, 0D, 1E-10) && GALVENO.Extension.IsEqual(Eimp, 0D, 1E-10)) return;

            // The impulse varies linearly between begin and end, and relbeg/relend are positions
            // along that line. Example: Bimp 2, Eimp 6, relbeg 0.25, relend 0.75 give delta 4 and
            // values 3 and 5.
            double deltaImp = Eimp - Bimp;

            LoadSurface analysisLoadSurface = new LoadSurface();
            // The record takes the load case's ID, not an id of its own.
            analysisLoadSurface.ID = analysisLoadCase.ID;
            analysisLoadSurface.IdElement = femElem.FemElem2D.ID;
            analysisLoadSurface.Sorl = "LINE";
            analysisLoadSurface.LoadN1 = loadVector.DirectionX;
            analysisLoadSurface.LoadN2 = loadVector.DirectionY;
            analysisLoadSurface.LoadN3 = loadVector.DirectionZ;

            // OrderBeg and OrderEnd choose which two of LoadP1..LoadP4 get the values; the other
            // slots keep their defaults.
            SetFem2DNodeImpuls(femElem.OrderBeg, analysisLoadSurface, Bimp + deltaImp * relbeg);
            SetFem2DNodeImpuls(femElem.OrderEnd, analysisLoadSurface, Bimp + deltaImp * relend);

            // Each call adds one record, so calling it for X, Y and Z can add up to three records
            // for the same element edge.
            analysisLoadCase.LoadsSurface.Add(analysisLoadSurface);
        }

        /// <summary>
        /// Maps local node order 0..3 to LoadP1..LoadP4. An order outside that range changes
        /// nothing, so the value is dropped. If both calls get the same order, the second value
        /// overwrites the first.
        /// </summary>
        protected void SetFem2DNodeImpuls(int order, LoadSurface loadSurface, double impuls)
        {
            switch (order)
            {
                case 0: loadSurface.LoadP1 = impuls; break;
                case 1: loadSurface.LoadP2 = impuls; break;
                case 2: loadSurface.LoadP3 = impuls; break;
                case 3: loadSurface.LoadP4 = impuls; break;
            }
        }
    }
}
