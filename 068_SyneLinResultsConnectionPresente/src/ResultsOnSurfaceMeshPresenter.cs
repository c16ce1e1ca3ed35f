/*
 * Draws scalar results over a surface mesh as colored isobands, together with the mesh lines and
 * optional edge lines. The presenter serves as its own isoband draw-strategy data.
 * PrepareDrawEntity first builds the isobands and mesh segments from the view model, then passes
 * itself to the isoband region strategy, which reads Isobands, FemMeshSegments and the fixed style
 * properties below. Those two values are only set by PrepareDrawEntity, so it must run before they
 * are read. PrepareAssociatedDrawEntities separately turns each edge line into a black edge entity
 * of thickness 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SyneLin.Connections.Model;
using GALVENO.SceneDrw2D;
using GALVENO.DataModel;
using System.Windows;
using GALVENO.GraphlorlaNex;
using CI.Math;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.Strategy.RegionStrategy;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using SyneLin.ConnectionPresenter;
using System.Windows.Media;
using GALVENO.PresentationStrategy;
using CI.Presenter.Segment;
using GALVENO.GraphlorlaNex.Strategy;

namespace SyneLin.ResultsConnectionPresenter
{
    public class ResultsOnSurfaceMeshPresenter : IPresenter, IIsobandsDrawStrategyData
    {
        ResultsOnSurfaceMeshVM myModel;
        IConnectionPresenterSetup mySetup;
        Isobands myIsobands;

        public ResultsOnSurfaceMeshPresenter(ResultsOnSurfaceMeshVM model, IConnectionPresenterSetup presenterSetup)
        {
            myModel = model;
            mySetup = presenterSetup;
        }

        public bool DrawFemMesh { get { return false; } }

        public bool DrawColorSpectrum { get { return false; } }


        /// <summary>
        /// Reads myIsobands, which only PrepareDrawEntity assigns, so this has nothing to return
        /// before that call.
        /// </summary>
        public ICollection<Isoband> Isobands { get { return myIsobands.BaseBands; } }

        public ICollection<ElementLabel> Element1DLabels { get { return new List<ElementLabel>(); } }

        public ICollection<ElementLabel> Element2DLabels { get { return new List<ElementLabel>(); } }

        /// <summary>
        /// Set by PrepareDrawEntity from the mesh elements.
        /// </summary>
        public ICollection<ISegment3D> FemMeshSegments { get; set; }

        public ICollection<ElementLabel> NodeLabels { get { return new List<ElementLabel>(); } }

        public IRegion3D Region
        {
            get
            {
                return null;
            }
        }

        public double OffsetX { get { return 0; } }

        public double OffsetY { get { return 0; } }

        public double OffsetZ { get { return 0; } }

        public double ScaleXYZ { get { return 1; } }

        public System.Windows.Media.Color Color { get { return System.Windows.Media.Colors.Black; } }

        /// <summary>
        /// Selects the isoband region strategy in PrepareDrawEntity and is also copied onto each
        /// edge.
        /// </summary>
        public Enum TypeStrategy { get { return RegionStrategyTypes.Isobands; } }

        public string FontFamilyName { get { return "Tahoma"; } }

        public float FontSize { get { return 8.25f; } }

        public string Label { get { return string.Empty; } }

        public bool FillLabelBackGround { get { return true; } }

        public System.Windows.Media.Color LabelColor { get { return System.Windows.Media.Colors.Black; } }

        public System.Windows.Media.Color LabelBackgroundColor { get { return System.Windows.Media.Color.FromArgb(255, 125, 125, 125); } }

        /// <summary>
        /// Derived from the object's hash code.
        /// </summary>
        public int UniqueID { get { return GetHashCode(); } }

        public bool IsSelected { get { return false; } }

        public bool DrawNodeLabels { get { return false; } }

        public int NodesCount { get { return 0; } }

        public IModelItem DataElement { get; set; }

        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }

        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            IList<IDrawEntity> res = new List<IDrawEntity>();

            // Null EdgeLines gives an empty list; the edge segment strategy is fetched once and
            // reused for all edges.
            if (myModel.EdgeLines != null)
            {
                IDrawStrategy segmentStrategy = StrategyFactory.GetSegmentStrategy(GALVENO.GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy.Edge);
                foreach (var seg in myModel.EdgeLines)
                {
                    Edge edge = new Edge(seg, myModel);
                    edge.Color = this.Color;
                    edge.LineThickness = 1;
                    edge.TypeStrategy = this.TypeStrategy;

                    IDrawStrategyData data = (IDrawStrategyData)edge;

                    IDrawEntity de = segmentStrategy.BuildDrawElement(data);

                    // Edges for which the strategy builds nothing are left out of the result.
                    if (de != null)
                    {
                        de.DataElement = edge;
                        res.Add(de);
                    }
                }
            }

            return res;
        }

        public IDrawEntity PrepareDrawEntity()
        {
            // Isobands and mesh segments are rebuilt on every call, before the strategy reads them
            // back through this object.
            myIsobands = CreateIsobandFromResults(myModel);
            FemMeshSegments = CreateMeshSegments(myModel);

            IDrawStrategy drawStrategy = StrategyFactory.GetRegionStrategy(this.TypeStrategy);
            if (drawStrategy != null)
            {
                IDrawEntity de = drawStrategy.BuildDrawElement(this);
                de.EntitySelectable = true;
                return de;
            }

            return null;
        }

        private ICollection<ISegment3D> CreateMeshSegments(ResultsOnSurfaceMeshVM model)
        {
            IList<ISegment3D> res = new List<ISegment3D>();
            // Each element is cast to IFemElement2D and its outline closed through its nodes: a
            // triangle gives 0-1, 1-2, 2-0 and a Quad4 gives 0-1, 1-2, 2-3, 3-0, so two adjacent
            // quads add their shared edge twice. Node ids index Nodes directly, and an id missing
            // from the dictionary throws KeyNotFoundException.
            foreach (var elem in model.Mesh)
            {
                var plateElement = (AnalysisModel.IFemElement2D)elem;
                res.Add(new LineSegment3D(model.Nodes[plateElement.IdNode0], model.Nodes[plateElement.IdNode1]));
                res.Add(new LineSegment3D(model.Nodes[plateElement.IdNode1], model.Nodes[plateElement.IdNode2]));
                if (plateElement.IsQuad4)
                {
                    res.Add(new LineSegment3D(model.Nodes[plateElement.IdNode2], model.Nodes[plateElement.IdNode3]));
                    res.Add(new LineSegment3D(model.Nodes[plateElement.IdNode3], model.Nodes[plateElement.IdNode0]));
                }
                else
                {
                    res.Add(new LineSegment3D(model.Nodes[plateElement.IdNode2], model.Nodes[plateElement.IdNode0]));
                }
            }
            return res;
        }

        private static Isobands CreateIsobandFromResults(ResultsOnSurfaceMeshVM model)
        {
            Isobands res = new Isobands(20);

            // The legend type picks the coloring: Check uses green-orange-red against
            // LowerLimitSatisfyCheck, StressStrain a red-blue linear cut between MinValue and
            // MaxValue, and Deflection, like any other value, the plain range in the default
            // branch.
            switch (model.LegendType)
            {
                case ResultsOnSurfaceMeshVM.TypeOfLegend.Check:
                    res.AddResultsToIsobandsGreenOrangeRed(model.Nodes, null, model.Mesh, model.PresentedResults, model.LowerLimitSatisfyCheck);
                    break;
                case ResultsOnSurfaceMeshVM.TypeOfLegend.StressStrain:
                    res.AddResultsToIsobandsRedBlueIsobandsLinearCut(model.Nodes, null, model.Mesh, model.PresentedResults,
                        model.MinValue, model.MaxValue, 1, false, 16);
                    break;
                case ResultsOnSurfaceMeshVM.TypeOfLegend.Temperature:
                    res.NumberColors = 16;
                    // The lower bound is the smaller of 20 °C in system units and MinValue, so
                    // with results between 30 °C and 80 °C the bands still start at 20 °C.
                    res.AddResultsToIsobands(model.Nodes, null, model.Mesh, model.PresentedResults,
                        Math.Min(GALVENO.Mathematics.Conversions.CentigradeToSystem(20), model.MinValue), model.MaxValue);
                    break;
                default:
                    res.AddResultsToIsobands(model.Nodes, null, model.Mesh, model.PresentedResults, model.MinValue, model.MaxValue);
                    break;
            }

            return res;
        }
    }
}
