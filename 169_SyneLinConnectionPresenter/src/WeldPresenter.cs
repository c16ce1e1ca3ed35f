/*
 * Turns one weld of the connection model into drawable entities for the 3D view. Depending on the
 * weld, it draws a flat quadrilateral between the weld's two lines, extruded solids for two-line
 * welds with the fillet or partial-penetration flags, or a hatch for SteelSupport welds. The class
 * also serves as its own draw-strategy data: when PrepareDrawEntity falls back to
 * BuildDrawElement(this), the region strategy reads Region, Color, Thickness and the other
 * properties back from it. PrepareAssociatedDrawEntities adds edge lines along the region outline.
 * Colour and edge thickness come from the shared setup's palette, transparency setting and
 * selected items, read again on each call.
 */
using GALVENO;
using GALVENO.BasicTypes;
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Color;
using GALVENO.GraphlorlaNex.Common;
using GALVENO.GraphlorlaNex.General;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Segment;
using GALVENO.GraphlorlaNex.Selection;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;
using CI.Presenter;
using CI.Presenter.Edge;
using CI.Presenter.Region;
using CI.Presenter.Segment;
using GALVENO.PresentationStrategy;
using CI.ResultsStorage;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter
{
    /// <summary>
    /// Most strategy-data members below return fixed values; only Region, Color, GetNode and the
    /// selection state depend on the weld or the setup.
    /// </summary>
    public class WeldPresenter : IPresenter,
        GALVENO.Strategy.RegionStrategy.IRegionDrawStrategyData,
        GALVENO.GraphlorlaNex.IDrawStrategyData,
        GALVENO.GraphlorlaNex.Strategy.IInternalNodesDrawStrategyData,
        GALVENO.GraphlorlaNex.Strategy.RegionStrategy.ISolidDrawStrategyData,
        GALVENO.GraphlorlaNex.Strategy.RegionStrategy.ICompleteDrawStrategyData,
        GALVENO.GraphlorlaNex.Strategy.RegionStrategy.IOffsetDrawStrategyData
    {
        /// <summary>
        /// Shared setup whose palette and SelectedItems are read on every Color and edge query and
        /// never cached here, so changes show on the next Prepare call.
        /// </summary>
        private IConnectionPresenterSetup connectionPresentSetup;
        /// <summary>
        /// Read only by AddEdge to choose the 2-unit edge thickness; InitializePropertiesAccToSetup
        /// resets it to false.
        /// </summary>
        bool IsHighLighted;
        /// <summary>
        /// Built on the first Region read and then cached. It reads Weld at that moment, so a Weld
        /// swapped through DataElement after that first read is not reflected.
        /// </summary>
        private System.Lazy<GALVENO.Geometry3D.Region3D> lazyWeldRegion;

        /// <summary>
        /// When true, Color caps the alpha at 20 whatever the palette gives, unless the weld is
        /// selected.
        /// </summary>
        bool transparent;

        public WeldPresenter(IConnectionPresenterSetup connectionPresentSetup, IWeld weld, bool transparent)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            Weld = weld;
            this.transparent = transparent;
            // Only segment 0 of each line is used. The outline runs line1 start to end, across to
            // line2 end, back to line2 start, and closes at line1 start. If line2 runs opposite to
            // line1, the outline crosses itself, which PrepareDrawEntity detects with
            // IsSelfIntersect.
            lazyWeldRegion = new System.Lazy<GALVENO.Geometry3D.Region3D>(() =>
            {

                var weld2D = new Region3D();
                var outline = weld2D.Outline;

                var line1 = Weld.Geometry.Line1[0];
                var line2 = Weld.Geometry.Line2[0];

                outline.Add(new LineSegment3D(line1.StartPoint, line1.EndPoint));
                outline.Add(new LineSegment3D(line1.EndPoint, line2.EndPoint));
                outline.Add(new LineSegment3D(line2.EndPoint, line2.StartPoint));
                outline.Add(new LineSegment3D(line2.StartPoint, line1.StartPoint));

                return weld2D;
            });
        }

        /// <summary>
        /// Allows override in derived class
        /// </summary>
        virtual protected bool SolidWeldsPresentationEnabled
        {
            get
            {
                // False only under the TRANSPARENT setting, which makes PrepareDrawEntity skip the
                // extruded solids for two-line welds.
                return connectionPresentSetup.PaletteSetting.TransparencySetting != SyneLin.WsBase.SharedSettings.Transparency.TRANSPARENT;
            }
        }

        public GALVENO.DataModel.IModelItem DataElement
        {
            get
            {
                return Weld as GALVENO.DataModel.IModelItem;
            }
            set
            {
                // Casts with as, so a value that is not an IWeld leaves Weld null;
                // PrepareAssociatedDrawEntities then returns null.
                Weld = value as SyneLin.Connections.Model.IWeld;
            }
        }

        public virtual Color Color
        {
            get
            {
                // Each later step overrides the earlier ones. Example: a SteelSupport weld under
                // TRANSPARENT with transparent set gets alpha 45, then 128, then Math.Min(128, 20)
                // = 20. If the weld is selected, the palette's Current colour replaces all of
                // that, alpha included.
                Color retColor = connectionPresentSetup.PaletteSetting.Welds;

                if (Weld.WeldType == WeldTypeCode.SteelSupport)
                {
                    retColor = connectionPresentSetup.PaletteSetting.SteelSupport;
                    retColor.A = 45;
                }

                if (connectionPresentSetup.PaletteSetting.TransparencySetting == SyneLin.WsBase.SharedSettings.Transparency.TRANSPARENT)
                {
                    retColor.A = 128;
                }

                if (transparent)
                {
                    retColor.A = Math.Min(retColor.A, (byte)20);
                }

                if (connectionPresentSetup.SelectedItems.Contains(this.DataElement))
                {
                    retColor = connectionPresentSetup.PaletteSetting.Current;
                }

                return retColor;
            }
        }

        public Enum TypeStrategy
        {
            get
            {
                // Always SOLIDSHADEEDGE. It picks the region strategy in PrepareDrawEntity and,
                // through IsDrawEdge, turns on the edge pass.
                return RegionStrategy();
            }
        }

        public string FontFamilyName
        {
            get { return "Tahoma"; }
        }

        public float FontSize
        {
            get { return 8.25f; }
        }

        public string Label
        {
            get
            {
                return string.Empty;
            }
        }

        public bool FillLabelBackGround
        {
            get { return true; }
        }

        public Color LabelColor
        {
            get { return Color.FromArgb(255, 0, 0, 0); }
        }

        public Color LabelBackgroundColor
        {
            get { return Color.FromArgb(255, 125, 125, 125); }
        }

        private Enum RegionStrategy()
        {
            return RegionStrategyTypes.SOLIDSHADEEDGE;
        }



        #region ISelectable Members

        public int UniqueID
        {
            get
            {
                // WeldPresenter does not override GetHashCode, so this ID is tied to the presenter
                // instance rather than to the weld.
                return this.GetHashCode();
            }
        }

        /// <summary>
        /// Set to true by InitializePropertiesAccToSetup on every PrepareDrawEntity call and never
        /// set back to false in this class.
        /// </summary>
        public bool IsSelected
        {
            get;
            private set;
        }

        #endregion

        #region IDrawStrategyData Members

        public virtual GALVENO.Geometry3D.IRegion3D Region
        {
            get
            {
                // The first read builds and caches the quadrilateral from the lazy field.
                return lazyWeldRegion.Value;
            }
        }

        /// <summary>
        /// Zero offsets and a scale of 1 leave the region exactly where the weld geometry puts it.
        /// </summary>
        public double OffsetX
        {
            get
            {
                return 0;
            }
        }

        public double OffsetY
        {
            get
            {
                return 0;
            }
        }

        public double OffsetZ
        {
            get
            {
                return 0;
            }
        }

        public double ScaleXYZ
        {
            get
            {
                return 1;
            }
        }

        #endregion

        #region IRegionDrawStrategyData Members

        public bool DrawNodeLabels
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// One node per corner returned by GetNode.
        /// </summary>
        public int NodesCount
        {
            get
            {
                return 4;
            }
        }

        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }

        /// <summary>
        /// Nodes come from segment 0 of each line, as in Region. Any index other than
        /// 0 to 2 returns the last node.
        /// </summary>
        public IPoint3D GetNode(int nodeIndex)
        {
            // This order differs from the outline order in Region: here index 2 is line2's start
            // and index 3 its end.
            switch (nodeIndex)
            {
                case 0:
                    return Weld.Geometry.Line1[0].StartPoint;
                case 1:
                    return Weld.Geometry.Line1[0].EndPoint;
                case 2:
                    return Weld.Geometry.Line2[0].StartPoint;
                default:
                    return Weld.Geometry.Line2[0].EndPoint;
            }
        }

        #endregion

        #region IInternalNodesDrawStrategyData Members

        public Alignment Alignment
        {
            get
            {
                return Alignment.ALIGNMENT_CENTER_MIDDLE;
            }
        }

        #endregion

        #region ISolidDrawStrategyData Members

        /// <summary>
        /// Thickness handed to the solid region strategy; the extruded weld solids built in
        /// PrepareDrawEntity do not use it.
        /// </summary>
        public double Thickness
        {
            get { return 0.001; }
        }

        #endregion

        #region IOffsetDrawStrategyData Members
        public Vector3D? Normal
        {
            get
            {
                // No explicit normal and no in-plane offset, so the offset strategy gets null and
                // 0.
                return null;
            }

        }

        public double InplaneOffset
        {
            get
            {
                return 0;
            }

        }

        #endregion

        /// <summary>
        /// Set by the constructor and the DataElement setter; derived classes may set it as well.
        /// </summary>
        protected IWeld Weld { get; set; }

        virtual public IDrawEntity PrepareDrawEntity()
        {
            // Resets the highlight and marks the presenter selected before any entity is built.
            InitializePropertiesAccToSetup();
            // If the factory returns no strategy, the method returns null without reading the
            // weld.
            IDrawStrategy regionStrategy = StrategyFactory.GetRegionStrategy(this.TypeStrategy);
            if (regionStrategy != null)
            {
                GALVENO.GraphlorlaNex.IDrawEntity drawEntity = new DrawEntity();

                // SteelSupport welds always take the hatch path and get no solids, even when solid
                // presentation is enabled.
                if (Weld.WeldType == WeldTypeCode.SteelSupport)
                {
                    drawEntity = CreateHatchedContact(Weld);
                }
                else if (SolidWeldsPresentationEnabled && Weld.Placement != WeldLinePlacemet.WeldOnOneLine)//2line welds
                {
                    // Each flag test is independent, so a weld type with several flags gets
                    // several solids. FilletNonContactTop appears in both the side-false and
                    // side-true fillet tests, so it yields solids on both sides. A builder that
                    // returns null adds nothing.
                    if (Weld.WeldType.HasFlag(WeldTypeCode.FilletContactBottom) || Weld.WeldType.HasFlag(WeldTypeCode.FilletNonContactTop))
                    {
                        IEntity solidWeld1 = DrawSolidWeld(false);
                        if (solidWeld1 != null)
                        {
                            // Each solid takes the current Color and points back to the shared
                            // drawEntity through EntityData.
                            solidWeld1.Color = this.Color;
                            drawEntity.Entities.Add(solidWeld1);
                            solidWeld1.EntityData = drawEntity;
                        }
                    }
                    if (Weld.WeldType.HasFlag(WeldTypeCode.PartialPenetrationFilletTop))
                    {
                        IEntity solidWeld5 = DrawSolidWeldPJP(false);
                        if (solidWeld5 != null)
                        {
                            solidWeld5.Color = this.Color;
                            drawEntity.Entities.Add(solidWeld5);
                            solidWeld5.EntityData = drawEntity;
                        }
                    }




                    if (Weld.WeldType.HasFlag(WeldTypeCode.FilletContactTop) || Weld.WeldType.HasFlag(WeldTypeCode.FilletNonContactTop))
                    {
                        IEntity solidWeld3 = DrawSolidWeld(true);
                        if (solidWeld3 != null)
                        {

                            solidWeld3.Color = this.Color;
                            drawEntity.Entities.Add(solidWeld3);
                            solidWeld3.EntityData = drawEntity;
                        }
                    }
                    if (Weld.WeldType.HasFlag(WeldTypeCode.PartialPenetrationFilletBottom))
                    {
                        IEntity solidWeld8 = DrawSolidWeldPJP(true);
                        if (solidWeld8 != null)
                        {
                            solidWeld8.Color = this.Color;
                            drawEntity.Entities.Add(solidWeld8);
                            solidWeld8.EntityData = drawEntity;
                        }
                    }
                }

                // If solids or hatch lines were added, that entity is returned. A
                // self-intersecting outline also returns drawEntity here, which stays empty when
                // nothing was added, so no flat region is drawn. Otherwise the presenter itself
                // becomes the strategy data for the flat shaded quadrilateral. A hatch on a
                // segment shorter than 0.002 has no lines and falls through the same way.
                if (drawEntity.Entities.Any() || Region.Outline.IsSelfIntersect())
                {
                    return drawEntity;
                }
                else
                {
                    return regionStrategy.BuildDrawElement(this);
                }

            }
            return null;
        }

        virtual public System.Collections.Generic.IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            // Null only when there is no weld; otherwise a list, which may be empty.
            if (this.Weld == null)
            {
                return null;
            }
            GALVENO.Geometry3D.IRegion3D weld2D = Region;

            System.Collections.Generic.IList<GALVENO.GraphlorlaNex.IDrawEntity> drawEntities = new System.Collections.Generic.List<GALVENO.GraphlorlaNex.IDrawEntity>();

            // TypeStrategy is fixed at SOLIDSHADEEDGE in this class, so this test always passes
            // here.
            if (IsDrawEdge((RegionStrategyTypes)this.TypeStrategy))
            {
                // Edges follow the cached region outline, and each opening gets its own set of
                // edges.
                this.AddEdge(weld2D.Outline, drawEntities);
                foreach (IPolyLine3D opening in weld2D.Openings)
                {
                    AddEdge(opening, drawEntities);
                }
            }

            return drawEntities;
        }

        protected void AddEdge(GALVENO.Geometry3D.IPolyLine3D outline, System.Collections.Generic.IList<GALVENO.GraphlorlaNex.IDrawEntity> drawEntityList)
        {
            // One default segment strategy builds every edge.
            IDrawStrategy segmentStrategy = StrategyFactory.GetSegmentStrategy(default(GALVENO.GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy));
            foreach (GALVENO.Geometry3D.ISegment3D segment in outline.Segments)
            {
                // Each segment becomes its own Edge tied to the weld as model item; the built
                // entity later gets that Edge as its DataElement.
                Edge edge = new Edge(segment, Weld as GALVENO.DataModel.IModelItem);
                edge.Color = Color;
                // Thickness is 1, or 2 when highlighted, or 3 when the weld is selected; the
                // selection test runs last, so it wins over the highlight.
                edge.LineThickness = 1;
                if (IsHighLighted)
                {
                    edge.LineThickness = 2;
                }
                if (connectionPresentSetup.SelectedItems.Contains(this.DataElement))
                {
                    edge.LineThickness = 3;
                }
                edge.TypeStrategy = this.TypeStrategy;
                IDrawStrategyData drawStrategyData = edge;
                IDrawEntity drawEntity = segmentStrategy.BuildDrawElement(drawStrategyData);
                // Segments the strategy returns no entity for are skipped.
                if (drawEntity != null)
                {
                    drawEntity.DataElement = edge;
                    drawEntityList.Add(drawEntity);
                }
            }
        }

        protected bool IsDrawEdge(RegionStrategyTypes regionStrategy)
        {
            // True for these four strategy types only; every other type draws no edges.
            if (regionStrategy == RegionStrategyTypes.SOLIDSHADE ||
                regionStrategy == RegionStrategyTypes.WIREFRAME ||
                regionStrategy == RegionStrategyTypes.SOLIDSHADEEDGE ||
                regionStrategy == RegionStrategyTypes.WIREFRAMEEDGE)
            {
                return true;
            }
            return false;
        }

        protected void InitializePropertiesAccToSetup()
        {
            IsHighLighted = false;
            IsSelected = true;
        }
        private GALVENO.GraphlorlaNex.GraphicEntities.IEntity DrawSolidWeld(bool opositeSide)
        {
            // Either list being null means no solid. The triangle table indexes 0 to 9, so each
            // list must hold five points: 0–4 come from the first list and 5–9 from the second.
            SyneLin.Connections.Commands.WeldTools.GetSolidWeldGeometry(Weld, opositeSide, out var point3Ds1, out var point3Ds2);
            if (point3Ds1 == null || point3Ds2 == null) return null;

            var v = new List<IPoint3D>();
            v.AddRange(point3Ds1);
            v.AddRange(point3Ds2);

            // The first three and last three triangles fan-fill the two pentagon ends, 0-1-2-3-4
            // and 5-6-7-8-9. The ten between close each side as two triangles; for example, 1-6-2
            // and 2-6-7 close the quad 1-2-7-6. Together they form a closed pentagonal prism.
            var p = new List<IIndexTriangle>();
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 3, 4));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 2, 3));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 1, 2));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(1, 6, 2));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(2, 6, 7));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(3, 2, 7));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(3, 7, 8));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(4, 3, 8));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(4, 8, 9));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 4, 9));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 9, 5));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(1, 0, 5));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(1, 5, 6));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(5, 7, 6));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(5, 8, 7));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(5, 9, 8));

            var weldSolid = GraphlorlaNexFactory.SolidFromTriangles(v, p);

            return weldSolid;
        }

        private GALVENO.GraphlorlaNex.GraphicEntities.IEntity DrawSolidWeldPJP(bool oppositeSide)
        {
            // Either list being null means no solid. Each list needs at least three points,
            // because the moves and the triangle table below use indices 0 to 2 of each.
            SyneLin.Connections.Commands.WeldTools.GetSolidWeldGeometryPJP(Weld, oppositeSide, out var point3Ds1, out var point3Ds2);
            if (point3Ds1 == null || point3Ds2 == null) return null;

            var v = new List<IPoint3D>();
            // The three passes below move points in place by extent = 0.00001, changing the points
            // held in both lists. First, points 0 and 2 of both ends move along the direction from
            // point 1 to point 0. Next, point 0 of both ends moves along the direction from point
            // 2 to point 0, measured after the first move. Last, the two ends move apart along the
            // line joining their point 0s.
            var dir = new GALVENO.Geometry3D.Vector3D(point3Ds1.ElementAtOrDefault(0).X - point3Ds1.ElementAtOrDefault(1).X,
                point3Ds1.ElementAtOrDefault(0).Y - point3Ds1.ElementAtOrDefault(1).Y,
                point3Ds1.ElementAtOrDefault(0).Z - point3Ds1.ElementAtOrDefault(1).Z);
            dir = dir.Normalize;
            var extent = 0.00001;
            point3Ds1.ElementAtOrDefault(0).X += dir.DirectionX * extent;
            point3Ds1.ElementAtOrDefault(0).Y += dir.DirectionY * extent;
            point3Ds1.ElementAtOrDefault(0).Z += dir.DirectionZ * extent;
            point3Ds1.ElementAtOrDefault(2).X += dir.DirectionX * extent;
            point3Ds1.ElementAtOrDefault(2).Y += dir.DirectionY * extent;
            point3Ds1.ElementAtOrDefault(2).Z += dir.DirectionZ * extent;
            point3Ds2.ElementAtOrDefault(0).X += dir.DirectionX * extent;
            point3Ds2.ElementAtOrDefault(0).Y += dir.DirectionY * extent;
            point3Ds2.ElementAtOrDefault(0).Z += dir.DirectionZ * extent;
            point3Ds2.ElementAtOrDefault(2).X += dir.DirectionX * extent;
            point3Ds2.ElementAtOrDefault(2).Y += dir.DirectionY * extent;
            point3Ds2.ElementAtOrDefault(2).Z += dir.DirectionZ * extent;

            // Computed from the already-moved points 0 and 2, so this pass depends on the first
            // one running before it.
            var dir1 = new GALVENO.Geometry3D.Vector3D(point3Ds1.ElementAtOrDefault(0).X - point3Ds1.ElementAtOrDefault(2).X,
                point3Ds1.ElementAtOrDefault(0).Y - point3Ds1.ElementAtOrDefault(2).Y,
                point3Ds1.ElementAtOrDefault(0).Z - point3Ds1.ElementAtOrDefault(2).Z);
            dir1 = dir1.Normalize;
            point3Ds1.ElementAtOrDefault(0).X += dir1.DirectionX * extent;
            point3Ds1.ElementAtOrDefault(0).Y += dir1.DirectionY * extent;
            point3Ds1.ElementAtOrDefault(0).Z += dir1.DirectionZ * extent;
            point3Ds2.ElementAtOrDefault(0).X += dir1.DirectionX * extent;
            point3Ds2.ElementAtOrDefault(0).Y += dir1.DirectionY * extent;
            point3Ds2.ElementAtOrDefault(0).Z += dir1.DirectionZ * extent;
            // Points of the first list move along dir2, away from the second list's point 0, and
            // the second list moves the opposite way. The ends end up 2 × 0.00001 further apart.
            var dir2 = new GALVENO.Geometry3D.Vector3D(point3Ds1.ElementAtOrDefault(0).X - point3Ds2.ElementAtOrDefault(0).X,
                point3Ds1.ElementAtOrDefault(0).Y - point3Ds2.ElementAtOrDefault(0).Y,
                point3Ds1.ElementAtOrDefault(0).Z - point3Ds2.ElementAtOrDefault(0).Z);
            dir2 = dir2.Normalize;
            point3Ds1.ElementAtOrDefault(0).X += dir2.DirectionX * extent;
            point3Ds1.ElementAtOrDefault(0).Y += dir2.DirectionY * extent;
            point3Ds1.ElementAtOrDefault(0).Z += dir2.DirectionZ * extent;
            point3Ds1.ElementAtOrDefault(1).X += dir2.DirectionX * extent;
            point3Ds1.ElementAtOrDefault(1).Y += dir2.DirectionY * extent;
            point3Ds1.ElementAtOrDefault(1).Z += dir2.DirectionZ * extent;
            point3Ds1.ElementAtOrDefault(2).X += dir2.DirectionX * extent;
            point3Ds1.ElementAtOrDefault(2).Y += dir2.DirectionY * extent;
            point3Ds1.ElementAtOrDefault(2).Z += dir2.DirectionZ * extent;
            point3Ds2.ElementAtOrDefault(0).X -= dir2.DirectionX * extent;
            point3Ds2.ElementAtOrDefault(0).Y -= dir2.DirectionY * extent;
            point3Ds2.ElementAtOrDefault(0).Z -= dir2.DirectionZ * extent;
            point3Ds2.ElementAtOrDefault(1).X -= dir2.DirectionX * extent;
            point3Ds2.ElementAtOrDefault(1).Y -= dir2.DirectionY * extent;
            point3Ds2.ElementAtOrDefault(1).Z -= dir2.DirectionZ * extent;
            point3Ds2.ElementAtOrDefault(2).X -= dir2.DirectionX * extent;
            point3Ds2.ElementAtOrDefault(2).Y -= dir2.DirectionY * extent;
            point3Ds2.ElementAtOrDefault(2).Z -= dir2.DirectionZ * extent;

            v.AddRange(point3Ds1);
            v.AddRange(point3Ds2);

            var p = new List<IIndexTriangle>();
            // Triangles 0-1-2 and 3-4-5 cap the two triangular ends. The other six close the three
            // sides in pairs: 0-1 with 3-4, 0-2 with 3-5, and 1-2 with 4-5.
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 1, 2));



            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 3, 4));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(4,0,1));


            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 3, 5));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(5,0,2));
            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(2,5,4));

            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(4, 1, 2));

            p.Add(GraphlorlaNexFactory.CreateIndexTriangle(3, 4, 5));

            var weldSolid = GraphlorlaNexFactory.SolidFromTriangles(v, p);

            return weldSolid;
        }

        private IDrawEntity CreateHatchedContact(IWeld weld)
        {
            GALVENO.GraphlorlaNex.IDrawEntity weldEntityGC = new DrawEntity();
            System.Collections.Generic.List<GALVENO.GraphlorlaNex.GraphicEntities.IEntity> hatchEntities = new ();

            IPolyLine3D line1 = new PolyLine3D(weld.Geometry.Line1);
            IPolyLine3D line2 = new PolyLine3D(weld.Geometry.Line2);
            
            ISegment3D segment1 = line1[0];
            ISegment3D segment2 = line2[0];
            var dir1 = GeomOperation.Subtract(segment1.EndPoint, segment1.StartPoint).Normalize;
            var dir2 = GeomOperation.Subtract(segment2.EndPoint, segment2.StartPoint).Normalize;
            // If the first segments of the two lines point opposite ways, judged by dir1 | dir2
            // falling below zero within a 1e-10 tolerance, line2 is reversed so that both lines
            // run the same way before the hatch is laid out.
            if ((dir1 | dir2).IsLesser(0, 0.0000000001))
                line2 = line2.Reverse();

            ISegment3D segment = line1[0];
            ISegment3D otherSegment = line2[0];

            IPoint3D pt1 = segment.StartPoint;
            IPoint3D ptX = segment.EndPoint;
            IPoint3D pt2 = otherSegment.StartPoint;
            Vector3D v1 = GeomOperation.Subtract(ptX, pt1).Normalize;
            Vector3D v2 = GeomOperation.Subtract(pt2, pt1).Normalize;
            // Local system placed at line1's start, built from the segment direction v1 and the
            // direction v2 toward line2's start. hatchHeight is the straight distance between the
            // two lines' start points.
            IMatrix44 m44 = new Matrix44(pt1, v1, v2);
            double hatchHeight = Math.Abs(pt1.Distance(pt2));
            IPolyLine3D hatchLine3D = CreateHatchAsPolyline(segment, m44, hatchHeight);
            // Hatch lines take the presenter's Color at weight 2 with a full pattern, and each
            // entity points back to weldEntityGC through EntityData.
            IList<IEntity> hatchEntities2 = ConvertPolyline(hatchLine3D, Color, 2.0f, LinePattern.FULL);
            hatchEntities.AddRange(hatchEntities2);
            foreach (IEntity entity in hatchEntities)
            {
                weldEntityGC.Entities.Add(entity);
                entity.EntityData = weldEntityGC;
            }
            return weldEntityGC;
        }

        private static IPolyLine3D CreateHatchAsPolyline(ISegment3D segment, IMatrix44 lcs, double hatchHeight)
        {
            IPolyLine3D polyLine3D = new PolyLine3D();
            // A null segment gives an empty polyline rather than an error.
            if (segment == null) return polyLine3D;
            IPoint3D pt = segment.StartPoint;


            IPoint3D lcsPt = lcs.TransformToLCS(pt);
            double segmentLength = segment.GetLength();
            double spacing = 0.002;
            // Counts the whole spacings that fit in the segment, and the IsLesser test keeps lines
            // off the far end. Examples: a 0.0105 segment gives five lines at 0.002 to 0.010; a
            // 0.0035 segment gives one line at 0.002; anything under 0.002 gives none.
            double condition = Math.Truncate(segmentLength/spacing);
            double val = 0.0;
            for (int i = 0; i < condition; i++)
            {
                val += spacing;
                if (val.IsLesser(segmentLength))
                {
                    // Each hatch line is built in local coordinates at x = val, running from the
                    // start point's level up by hatchHeight along local Y, then mapped back to
                    // global coordinates.
                    IPoint3D start = new Point3D(lcsPt.X + val, lcsPt.Y, lcsPt.Z);
                    IPoint3D end = new Point3D(lcsPt.X + val, lcsPt.Y + hatchHeight, lcsPt.Z);
                    start = lcs.TransformToGCS(start);
                    end = lcs.TransformToGCS(end);
                    LineSegment3D line3D = new LineSegment3D(start, end);
                    polyLine3D.Add(line3D);
                }
            }
            return polyLine3D;
        }
        private IList<IEntity> ConvertPolyline(IPolyLine3D polyline, Color color, float thickness,
            LinePattern linePattern)
        {
            var entities = new List<GALVENO.GraphlorlaNex.GraphicEntities.IEntity>();

            for (int j = 0; j < polyline.Segments.Count(); j++)
            {
                // Each segment converts with zero vectors, zero values and no extra option; a null
                // result is skipped.
                var segEntities = PolylineBase.GetEntityFromSegment(polyline[j], new Vector3D(), new Vector3D(), 0, 0,
                    linePattern, false);
                if (segEntities != null) entities.AddRange(segEntities);
            }

            // Colour and weight are applied after conversion, so they override whatever the
            // converter set.
            foreach (IEntity entity in entities)
            {
                entity.Color = color;
                entity.LineWeight = thickness;
            }

            return entities;
        }

    }
}
