/*
 * Maps a strategy enum value to a newly created draw strategy, with one method each for grid,
 * point, polyline, region and segment drawing. Each method unboxes the passed Enum as its own enum
 * type and switches on it; a value without a case returns null, except in the grid method, which
 * ignores its argument. The Zero cases return a strategy whose elements are always empty, and
 * autoHideLabels reaches only the constructors that accept it.
 */
namespace GALVENO.PresentationStrategy
{
    using GALVENO.GraphlorlaNex;
    using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
    using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
    using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
    using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;
    using GALVENO.PresentationStrategy.Grid;
    using GALVENO.PresentationStrategy.Point;
    using GALVENO.PresentationStrategy.Polyline;
    using GALVENO.PresentationStrategy.Region;
    using GALVENO.PresentationStrategy.Segment;
    using System;

    /// <summary>
    /// Factory for creating the strategies.
    /// </summary>
    public static class StrategyFactory
    {
        /// <summary>
        /// Gets the grid strategy from <see cref="GraphlorlaNex.Strategy.GridStrategy.GridStrategyTypes"/> enumeration.
        /// </summary>
        /// <param name="strategyType">The strategy type.</param>
        /// <returns>Draw strategy.</returns>
        public static IDrawStrategy GetGridStrategy(Enum strategyType)
        {
            // The argument is never read, so every value, including null, yields a
            // GridLineStrategy.
            IDrawStrategy drawStrategy = new GridLineStrategy();
            return drawStrategy;
        }

        /// <summary>
        /// Gets the point strategy from <see cref="PointStrategyTypes"/> enumeration.
        /// </summary>
        /// <param name="strategyType">The strategy type.</param>
        /// <param name="autoHideLabels">van the labels of the drawn entites be hided</param> 
        /// <returns>Draw strategy.</returns>
        public static IDrawStrategy GetPointStrategy(Enum strategyType, bool autoHideLabels = true)
        {
            // Stays null when no case matches, and the caller then receives null.
            IDrawStrategy drawStrategy = null;
            // Unboxing to PointStrategyTypes means a null strategyType throws a
            // NullReferenceException before any case is reached.
            switch ((PointStrategyTypes)strategyType)
            {
                // Zero yields a strategy object instead of null, so callers get a draw element
                // that has no entities.
                case PointStrategyTypes.Zero:
                    // Return was removed due this scenario we need calling dispose on textbox since for this strategy it is easier to not draw anything.
                    drawStrategy = new Zero();
                    break;
                case PointStrategyTypes.Tensor:
                    drawStrategy = new TensorStrategy();
                    break;
                case PointStrategyTypes.Cross:
                    drawStrategy = new CrossStrategy();
                    break;
                case PointStrategyTypes.Cube:
                    drawStrategy = new CubeStrategy();
                    break;
                case PointStrategyTypes.Sphere:
                    drawStrategy = new SphereStrategy();
                    break;
                case PointStrategyTypes.PointArrow:
                    drawStrategy = new PointArrowStrategy();
                    break;
                case PointStrategyTypes.Support:
                    drawStrategy = new PointSupportStrategy();
                    break;
                case PointStrategyTypes.Column:
                    drawStrategy = new ColumnStrategy();
                    break;
                case PointStrategyTypes.Opening:
                    drawStrategy = new OpeningStrategy();
                    break;
                case PointStrategyTypes.Notch:
                    drawStrategy = new NotchStrategy();
                    break;
                case PointStrategyTypes.RestraintPoint:
                    drawStrategy = new RestraintPointStrategy();
                    break;
                case PointStrategyTypes.Slider:
                    drawStrategy = new SliderStrategy();
                    break;
                case PointStrategyTypes.PointArrowsXYZ:
                    drawStrategy = new PointArrowsXYZStrategy();
                    break;
                case PointStrategyTypes.PointFlatArrowsXYZ:
                    drawStrategy = new PointFlatArrowsXYZStrategy();
                    break;
                case PointStrategyTypes.PointFlatArrowsXYZVectors:
                    drawStrategy = new PointFlatArrowsXYZStrategyVectors();
                    break;
                case PointStrategyTypes.BoltAssembly:
                    drawStrategy = new BoltAssemblyStrategy();
                    break;
                case PointStrategyTypes.ReinforcementAnchor:
                    drawStrategy = new ReinforcementAnchorStrategy();
                    break;
                case PointStrategyTypes.Pin:
                    drawStrategy = new PinStrategy();
                    break;
                case PointStrategyTypes.SupportXYZ:
                    drawStrategy = new PointSupportXYZStrategy();
                    break;
                case PointStrategyTypes.FixingDevice:
                    drawStrategy = new FixingDeviceStrategy();
                    break;
                case PointStrategyTypes.PointLoad:
                    drawStrategy = new PointLoadStrategy();
                    break;
                case PointStrategyTypes.LeaderLineForWeld:
                    drawStrategy = new LeaderLineForWeldStrategy();
                    break;
                case PointStrategyTypes.LeaderLineWithText:
                    drawStrategy = new LeaderLineWithTextStrategy();
                    break;
                case PointStrategyTypes.ThroughBolt:
                    drawStrategy = new ThroughBoltStrategy();
                    break;

                // 3D Points
                case PointStrategyTypes.Cylinder3D:
                    // The cases below build three-dimensional point symbols; Cross3D and
                    // ConnectionCube3D are the only point strategies that receive autoHideLabels.
                    drawStrategy = new CylinderStrategy();
                    break;
                case PointStrategyTypes.Cross3D:
                    // autoHideLabels defaults to true when the caller omits it.
                    drawStrategy = new Cross3DStrategy(autoHideLabels);
                    break;
                case PointStrategyTypes.ConnectionCube3D:
                    drawStrategy = new ConnectionCubeStrategy(autoHideLabels);
                    break;
                case PointStrategyTypes.LCS:
                    drawStrategy = new LCSStrategy();
                    break;
                case PointStrategyTypes.PlaneNormalArrow:
                    drawStrategy = new PlaneNormalArrowStrategy();
                    break;
                case PointStrategyTypes.HingeInPoint:
                    drawStrategy = new HingeInPointStrategy();
                    break;
            }

            // A new instance is created on every call, so two calls with the same value return
            // different objects.
            return drawStrategy;
        }

        /// <summary>
        /// Gets the polyline strategy from <see cref="PolylineStrategyTypes"/> enumeration.
        /// </summary>
        /// <param name="strategyType">The strategy type.</param>
        /// <param name="autoHideLabels">van the labels of the drawn entites be hided</param>
        /// <returns>Draw strategy.</returns>
        public static IDrawStrategy GetPolyLineStrategy(Enum strategyType, bool autoHideLabels = true)
        {
            // As for points, an unmatched polyline value leaves this null.
            IDrawStrategy drawStrategy = null;
            // Unboxed as PolylineStrategyTypes; a null argument throws here.
            switch ((PolylineStrategyTypes)strategyType)
            {
                // Same empty-drawing strategy type as the Zero cases of the point and region
                // methods.
                case PolylineStrategyTypes.Zero:
                    // Return was removed due this scenario we need calling dispose on textbox since for this strategy it is easier to not draw anything.
                    drawStrategy = new Zero();
                    break;
                case PolylineStrategyTypes.Line:
                    // Qualified with its namespace because both the Polyline and Segment
                    // namespaces are imported and each contains a LineStrategy; this one takes
                    // autoHideLabels, the segment one does not.
                    drawStrategy = new Polyline.LineStrategy(autoHideLabels);
                    break;
                case PolylineStrategyTypes.LineExtended:
                    drawStrategy = new LineStrategyExtended();
                    break;
                case PolylineStrategyTypes.Rectangle:
                    drawStrategy = new RectangleStrategy();
                    break;
                case PolylineStrategyTypes.Circular:
                    drawStrategy = new CricularStrategy();
                    break;
                case PolylineStrategyTypes.CSSOutline:
                    drawStrategy = new CSSOutlineDrawStrategy();
                    break;
                case PolylineStrategyTypes.CSSComplete:
                    // Of the polyline strategies, only Line and CSSComplete receive
                    // autoHideLabels.
                    drawStrategy = new CSSCompleteDrawStrategy(autoHideLabels);
                    break;
                case PolylineStrategyTypes.CSSCompleteForDRD:
                    drawStrategy = new CSSCompleteDrawStrategyForDRD();
                    break;
                case PolylineStrategyTypes.LineArrows:
                    drawStrategy = new LineArrowsStrategy();
                    break;
                case PolylineStrategyTypes.LineArrowsXYZ:
                    // LineArrowsXYZ and LoadArrowsXYZ both produce a LineArrowsXYZStrategy, so the
                    // two values draw through the same strategy type.
                    drawStrategy = new LineArrowsXYZStrategy();
                    break;
                case PolylineStrategyTypes.LoadArrowsXYZ:
                    drawStrategy = new LineArrowsXYZStrategy();
                    break;
                case PolylineStrategyTypes.LineLoad:
                    drawStrategy = new LineLoadStrategy();
                    break;
                case PolylineStrategyTypes.Diagram:
                    drawStrategy = new DiagramStrategy();
                    break;
                case PolylineStrategyTypes.Wall:
                    drawStrategy = new WallStrategy();
                    break;
                case PolylineStrategyTypes.Studs:
                    drawStrategy = new StudsStrategy();
                    break;
                case PolylineStrategyTypes.SlabHaunch:
                    drawStrategy = new SlabHaunchStrategy();
                    break;
                case PolylineStrategyTypes.RestraintLine:
                    drawStrategy = new RestraintLineStrategy();
                    break;
                case PolylineStrategyTypes.SimpleDiagram:
                    drawStrategy = new SimpleDiagramStrategy();
                    break;
                case PolylineStrategyTypes.Bar:
                    drawStrategy = new BarStrategy();
                    break;
                case PolylineStrategyTypes.ReinforcementAssemblyLine:
                    drawStrategy = new ReinforcementAssemblyStrategy();
                    break;
                case PolylineStrategyTypes.ReinforcementAssembly3DLine:
                    drawStrategy = new Reinforcement3DAssemblyStrategy();
                    break;
                case PolylineStrategyTypes.ReinforcementResultAssembly3DLine:
                    drawStrategy = new ResultReinforcement3DAssemblyStrategy();
                    break;
                case PolylineStrategyTypes.LineDimension:
                    drawStrategy = new LineDimensionStrategy();
                    break;
                case PolylineStrategyTypes.AngularDimension:
                    drawStrategy = new AngularDimensionStrategy();
                    break;
                case PolylineStrategyTypes.SupportXYZ:
                    drawStrategy = new LineSupportXYZStrategy();
                    break;
                case PolylineStrategyTypes.LTRestraint:
                    drawStrategy = new LTRestraintStrategy();
                    break;
                case PolylineStrategyTypes.DoubleArrow:
                    drawStrategy = new DoubleArrowStrategy();
                    break;
            }

            // Null when the polyline value has no case.
            return drawStrategy;
        }

        /// <summary>
        /// Gets the region strategy from <see cref="RegionStrategyTypes"/> enumeration.
        /// </summary>
        /// <param name="strategyType">The strategy type.</param>
        /// <param name="autoHideLabels">van the labels of the drawn entites be hided</param>
        /// <returns>Draw strategy.</returns>
        public static IDrawStrategy GetRegionStrategy(Enum strategyType, bool autoHideLabels = true)
        {
            // Region lookup follows the same pattern: null unless a case matches.
            IDrawStrategy drawStrategy = null;
            // Unboxed as RegionStrategyTypes; a null argument throws here.
            switch ((RegionStrategyTypes)strategyType)
            {
                // Again a Zero instance, whose BuildDrawElement returns an empty DrawEntity for
                // any input.
                case RegionStrategyTypes.Zero:
                    // Return was removed due this scenario we need calling dispose on textbox since for this strategy it is easier to not draw anything.
                    drawStrategy = new Zero();
                    break;
                case RegionStrategyTypes.OffsetLine:
                    drawStrategy = new OffsetLineStrategy();
                    break;
                case RegionStrategyTypes.FilledArea:
                    // FilledArea and Complete are the only region strategies that receive
                    // autoHideLabels.
                    drawStrategy = new FilledAreaStrategy(autoHideLabels);
                    break;
                case RegionStrategyTypes.Solid:
                    drawStrategy = new SolidStrategy();
                    break;
                case RegionStrategyTypes.SolidWithOpenings:
                    drawStrategy = new SolidWithOpeningsStrategy();
                    break;
                case RegionStrategyTypes.Complete:
                    drawStrategy = new Complete(autoHideLabels);
                    break;
                case RegionStrategyTypes.RegionArrows:
                    drawStrategy = new RegionArrowsStrategy();
                    break;
                case RegionStrategyTypes.Isolines:
                    drawStrategy = new IsolinesStrategy();
                    break;
                case RegionStrategyTypes.FemMesh:
                    drawStrategy = new FemMeshStrategy();
                    break;
                case RegionStrategyTypes.BayGen:
                    // BayGenStrategy draws the region outline and openings in black with line
                    // weight 2 and adds secondary and tertiary beams as solid lines; for other
                    // data it returns an empty element.
                    drawStrategy = new BayGenStrategy();
                    break;
                case RegionStrategyTypes.Isobands:
                    drawStrategy = new IsobandsStrategy();
                    break;
                case RegionStrategyTypes.InternalForcePlane:
                    drawStrategy = new InternalForceDrawStrategy3D();
                    break;
                case RegionStrategyTypes.FilledAreaExtended:
                    drawStrategy = new FilledAreaStrategyExtended();
                    break;
                case RegionStrategyTypes.Isoband1DTexture:
                    drawStrategy = new Isoband1DTextureStrategy();
                    break;
            }

            // Null when the region value has no case.
            return drawStrategy;
        }

        /// <summary>
        /// Gets the segment strategy from <see cref="GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy"/> enumeration.
        /// </summary>
        /// <param name="strategyType">The strategy type.</param>
        /// <returns>Draw strategy.</returns>
        public static IDrawStrategy GetSegmentStrategy(Enum strategyType)
        {
            // The segment method takes no autoHideLabels, since none of its three strategies has a
            // constructor parameter.
            IDrawStrategy drawStrategy = null;
            // The enum is named SegmentStrategy like its namespace, so it is written fully
            // qualified; a null argument throws when unboxed.
            switch ((GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy)strategyType)
            {
                case GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy.Line:
                    // Qualified to select the segment LineStrategy, which draws one segment as a
                    // circle entity or a split line list.
                    drawStrategy = new Segment.LineStrategy();
                    break;
                case GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy.Stationing:
                    // Builds one labeled stationing dimension per valid stationing segment.
                    drawStrategy = new StationingStrategy();
                    break;
                case GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy.AlignedDimension:
                    // Builds one aligned dimension for the segment, trying a second helper axis
                    // when the first gives a zero product.
                    drawStrategy = new AlignedDimensionStrategy();
                    break;
            }

            // Null for a segment value without a case.
            return drawStrategy;
        }
    }
}
