/*
 * Presents a connection plate, supplying the region, thickness, local axes, colour and labels that
 * region or polyline draw strategies read when building the plate's draw entity. PrepareDrawEntity
 * first resets highlight and selection state. It then chooses a convex-hull region or an open
 * polyline, depending on whether the setup draws solids, and marks the entity selectable as the
 * constructor was told. Colour is resolved in layers from validity, the owning beam, material,
 * selection and transparency. Edge entities would be built per outline and opening segment, but
 * only when IsDrawEdge allows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using CI.Presenter;
using GALVENO.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.SolidStrategy;
using SyneLin.Connections.Model;
using SyneLin.Connections.Commands;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.ConnectionPresenter.Presenters;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.Common;
using CI.Presenter.Segment;
using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;

namespace SyneLin.ConnectionPresenter
{
    /// <summary>
    /// Plate presenter.
    /// </summary>
    public class PlatePresenter : IPresenter, IRegionDrawStrategyData, IInternalNodesDrawStrategyData, ISolidDrawStrategyData, ICompleteDrawStrategyData, IOffsetDrawStrategyData, ILCSDrawStrategyData
        ,  ICustomLabelsStrategyData
    {
        protected SyneLin.Connections.Model.IPlate Plate { get; set; }
        private IConnectionPresenterSetup connectionPresentSetup;
        
        /// <summary>
        /// Set only by InitializePropertiesAccToSetup; AddEdge reads it to widen edges to 2.0.
        /// </summary>
        private bool IsHighLighted;

        private bool selectable;

        /// <summary>
        /// Plate presenter constructor.
        /// </summary>
        public PlatePresenter(IConnectionPresenterSetup connectionPresentSetup, IPlate plate, bool selectable = true)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            this.Plate = plate;
            this.selectable = selectable;
        }

        #region IPresenter

        /// <summary>
        /// Data element.
        /// </summary>
        public GALVENO.DataModel.IModelItem DataElement
        {
            get { return Plate as GALVENO.DataModel.IModelItem; }
            set { Plate = value as Connections.Model.IPlate; }
        }

        public virtual System.Windows.Media.Color Color
        {
            get
            {
                // An invalid plate returns red at once, skipping every later rule, including
                // selection.
                if (!Plate.IsValidForAnalysis)
                {
                    return System.Windows.Media.Colors.Red;
                }
                // Later assignments override earlier ones, so their order sets precedence: beam
                // rules, then timber, then selection, then concrete, then the transparency cap. A
                // selected concrete plate therefore shows the concrete colour, not the selection
                // colour.
                System.Windows.Media.Color cl = connectionPresentSetup.PaletteSetting.Plates;
                IConnectedBeam beam = Plate.Assembly as IConnectedBeam;
                if (beam != null)
                {
                    cl = connectionPresentSetup.PaletteSetting.Members;

                    // When this bit of the beam's OperationId is set, the plate colour replaces
                    // the member colour, and a MemberNegative beam gets the work-plane colour
                    // instead.
                    if ((beam.OperationId & 0x40000000) > 0)
                    {
                        cl = connectionPresentSetup.PaletteSetting.Plates;
                        if (beam.BeamType == BeamType.MemberNegative)
                        {
                            cl = WorkPlanePresenter.WorkPlaneColor;
                        }
                    }

                    if (beam.BeamType == BeamType.MemberDuplicate)
                    {
                        cl = System.Windows.Media.Colors.Gray;
                        // Gray starts fully opaque, so Math.Min lowers its alpha to 100.
                        cl.A = Math.Min(cl.A, (byte)100);
                    }
                }
                else if (Plate.IsNegative())
                {
                    cl = WorkPlanePresenter.WorkPlaneColor;
                }
                if (Plate.Material is IMatTimber)
                {
                    cl = connectionPresentSetup.PaletteSetting.Timber;
                }
                if (connectionPresentSetup.SelectedItems.Contains(DataElement))
                    cl = connectionPresentSetup.PaletteSetting.Current;

                if (Plate.Material is IMatConcrete)
                {
                    cl = connectionPresentSetup.PaletteSetting.Concrete;
                    // Alpha is capped at 45 rather than replaced, so a palette colour that is
                    // already more transparent keeps its own alpha.
                    cl.A = Math.Min(cl.A, (byte)45);
                }

                // This applies last, on top of every rule above, and limits alpha to 45 even for
                // selected plates.
                if (connectionPresentSetup.PaletteSetting.TransparencySetting == SyneLin.WsBase.SharedSettings.Transparency.X45)
                {
                    cl.A = Math.Min(cl.A, (byte)45);
                }

                return cl;
            }
        }


        /// <summary>
        /// Type of strategy.
        /// </summary>
        public virtual System.Enum TypeStrategy
        {
            get
            {
                return this.RegionStrategy();
            }
        }

        public string FontFamilyName
        {
            get { return "Tahoma"; }
        }

        public float FontSize
        {
            // A fixed size, with no text-size scaling from the setup.
            get { return 8.25f; }
        }
        public string Label
        {
            get
            {
                // Labels appear only when the setup asks for them. Deleted, Stiffener, Plate,
                // JSegment and Detail parts use the part type name with sequence, and Concrete
                // gets no label. Any other type uses its own name, falling back to the sequenced
                // name when that name is null or empty.
                if (connectionPresentSetup.DrawPlateLabel)
                {
                    switch (Plate.PartType)
                    {
                        case ConnectionPartType.Deleted:
                        case ConnectionPartType.Stiffener:
                        case ConnectionPartType.Plate:
                        case ConnectionPartType.JSegment:
                            return ConnectedBeamTools.GetPartTypeNameWithSequence(Plate);
                        case ConnectionPartType.Detail:
                            return ConnectedBeamTools.GetPartTypeNameWithSequence(Plate);
                        case ConnectionPartType.Concrete:
                            return string.Empty;
                        default:
                            if (string.IsNullOrEmpty(Plate.Name))
                                return ConnectedBeamTools.GetPartTypeNameWithSequence(Plate);
                            return Plate.Name;
                    }
                }
                return string.Empty;
            }
        }

        public bool FillLabelBackGround
        {
            get { return true; }
        }

        public Color LabelColor
        {
            get
            {
                return Color.FromArgb(255, 0, 0, 0);
            }
        }

        public Color LabelBackgroundColor
        {
            get { return Color.FromArgb(150, 125, 125, 125); }
        }


        #endregion // IPresenter

        #region IDrawStrategy

        // IDrawStrategyData

        private System.Enum RegionStrategy()
        {
            // Drawing solids selects a convex-hull region; otherwise the plate is drawn as an open
            // polyline.
            if (connectionPresentSetup.DrawSolids)
            {
                return RegionStrategyTypes.ConvexHull;
            }
            else
            {
                return PolylineStrategyTypes.Open;
            }

        }

        public int UniqueID
        {
            get { return this.GetHashCode(); }
        }

        public bool IsSelected
        {
            // Only InitializePropertiesAccToSetup sets this, to true before each draw.
            get;
            private set;
        }


        // IInternalNodesDrawStrategyData
        public GALVENO.Geometry3D.IRegion3D Region
        {
            get
            {
                if (Plate == null)
                    return null;
                return Plate.Geometry;
            }
        }

        // IOffsetDrawStrategyData

        public double OffsetX
        {
            get { return 0.0; }
        }

        public double OffsetY
        {
            get { return 0.0; }
        }

        public double OffsetZ
        {
            get { return 0.0; }
        }

        public double ScaleXYZ
        {
            get { return 1.0; }
        }

        public bool DrawNodeLabels
        {
            get { return false; }
        }
        public int NodesCount
        {
            // The count follows the outline only; openings are not counted as nodes.
            get { return Plate.Geometry.Outline.Count; }
        }
        
        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }

        public GALVENO.Geometry3D.IPoint3D GetNode(int nodeIndex)
        {
            // Node i is the end point of outline segment i; indexing relies on Segments being an
            // IList.
            IList<GALVENO.Geometry3D.ISegment3D> segments = Plate.Geometry.Outline.Segments as IList<GALVENO.Geometry3D.ISegment3D>;
            return segments[nodeIndex].EndPoint;
        }
        public GALVENO.GraphlorlaNex.Alignment Alignment
        {
            get { return Alignment.Center; }
        }

        // ISolidDrawStrategyData
        public double Thickness
        {
            get { return Plate.Thickness; }
        }
        public Vector3D? Normal
        {
            get { return null; }
        }

        public double InplaneOffset
        {
            get { return 0.0; }
        }

        public IList<IMatrix44> LCS
        {
            get
            {
                List<IMatrix44> lcss = new List<IMatrix44>();
                // A plate without an LCS yields an empty list rather than null.
                if (Plate.LCS != null)
                {
                    lcss.Add(Plate.LCS);
                }
                return lcss;
            }
        }


        // ILCSDrawStrategyData


        public double AxisLength
        {
            get { return 0.1; }
        }

        public bool DrawLCSAxisX
        {
            get { return false; }
        }
        public bool DrawLCSAxisY
        {
            get { return false; }
        }
        public bool DrawLCSAxisZ
        {
            get { return false; }
        }

        public Color LCSAxisXColor
        {
            get { return Colors.Red; }
        }
        public Color LCSAxisYColor
        {
            get { return Colors.Green; }
        }
        public Color LCSAxisZColor
        {
            get { return Colors.Blue; }
        }


        //ICustomLabelsStrategyData
        public bool DrawCustomLabels { get; set; }
        public virtual IList<ElementLabel> CustomLabels
        {
            get
            {
                // Returns null unless DrawCustomLabels is set.
                if (!DrawCustomLabels)
                    return null;

                List<ElementLabel> labs = new List<ElementLabel>();

                // Numbering runs on from the outline into the openings: an outline of 4 segments
                // takes labels 1 to 4, and the first opening segment gets 5.
                int index = 1;
                foreach (ISegment3D ped in Plate.Geometry.Outline.Segments)
                {
                    // Outline labels sit at (1.2·start + end)/2.2, slightly toward the segment's
                    // start: for a segment from X=0 to X=2.2 the label lands at X=1.0 rather than
                    // the midpoint 1.1. Opening labels below use the exact midpoint.
                    labs.Add(new ElementLabel()
                    {
                        Name = index.ToString(),
                        Position = new Point3D((1.2 * ped.StartPoint.X + ped.EndPoint.X) / 2.2, (1.2 * ped.StartPoint.Y + ped.EndPoint.Y) / 2.2, (1.2 * ped.StartPoint.Z + ped.EndPoint.Z) / 2.2)
                    });
                    index++;
                }
                foreach (IPolyLine3D cont in Plate.Geometry.Openings)
                {
                    foreach (ISegment3D ped in cont.Segments)
                    {
                        labs.Add(new ElementLabel()
                        {
                            Name = index.ToString(),
                            Position = new Point3D(0.5 * (ped.StartPoint.X + ped.EndPoint.X), 0.5 * (ped.StartPoint.Y + ped.EndPoint.Y), 0.5 * (ped.StartPoint.Z + ped.EndPoint.Z))
                        });
                        index++;
                    }
                }
                return labs;
            }
        }

        #endregion //IDrawStrategy

        #region SegmentPresenters

        /// <summary>
        /// Prepares drawing entity, it should not be called separately.
        /// </summary>
        public IDrawEntity PrepareDrawEntity()
        {
            // Resets highlight to off and selection to on before the strategy reads the data.
            InitializePropertiesAccToSetup();
            IDrawStrategy strategy = StrategyFactory.GetRegionStrategy(this.TypeStrategy);
            if (strategy != null)
            {
                IDrawEntity drawEntity = strategy.BuildDrawElement(this);
                // Selectability comes from the constructor flag, which defaults to true.
                drawEntity.EntitySelectable = this.selectable;
                return drawEntity;
            }
            return null;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            if (Plate == null)
                return null;
            IRegion3D reg3D = this.Region;
            IList<IDrawEntity> drawEntityList = new List<IDrawEntity>();

            // IsDrawEdge returns false for every strategy, so with a plate present this returns an
            // empty list; with no plate the method returns null.
            if (IsDrawEdge((RegionStrategyTypes)this.TypeStrategy))
            {
                AddEdge(reg3D.Outline, drawEntityList);
                foreach (GALVENO.Geometry3D.IPolyLine3D cont in reg3D.Openings)
                {
                    AddEdge(cont, drawEntityList);
                }
            }

            return drawEntityList;
        }

        private void AddEdge(GALVENO.Geometry3D.IPolyLine3D outline, IList<IDrawEntity> drawEntityList)
        {
            // One single-segment strategy is shared by all edges of the polyline.
            IDrawStrategy strategy = StrategyFactory.GetSegmentStrategy(SegmentStrategy.Single);
            foreach (GALVENO.Geometry3D.ISegment3D seg in outline.Segments)
            {

                // Each edge is wrapped with the plate as its model item and takes the plate's
                // current colour and strategy type. The wrapper itself becomes the built entity's
                // data element.
                Edge segPre = new Edge(seg, Plate as GALVENO.DataModel.IModelItem);
                segPre.Color = Color;
                segPre.LineThickness = 1.0f;
                if (IsHighLighted)
                    segPre.LineThickness= 2.0f;
                segPre.TypeStrategy = this.TypeStrategy;
                IDrawStrategyData currentData = segPre;
                IDrawEntity drawEntity = strategy.BuildDrawElement(currentData);

                if (drawEntity != null)
                {
                    drawEntity.DataElement = segPre;
                    drawEntityList.Add(drawEntity);
                }
            }
        }

        private bool IsDrawEdge(RegionStrategyTypes regionStrategy)
        {
            return false;
        }

        private void InitializePropertiesAccToSetup()
        {
            this.IsHighLighted = false;
            this.IsSelected = true;
        }


        #endregion // Segment presenters.
    }


}
