/*
 * Adapts an angular dimension view model to the angular dimension polyline strategy. The base
 * presenter gets the same view model, and this class passes its center, begin point, angle and
 * plane normal straight through. PrepareDrawEntity asks the factory for the angular strategy and
 * builds with itself as the data source, returning null when no strategy is found.
 */
using System;
using GALVENO.Common.Controller.ViewModel.Diagram.Dimension;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;
using CI.UIGraphlorlaNex.Dimension;

namespace SyneLin.ConnectionPresenter.Presenters
{
    /// <summary>
    /// Presenter for angular dimension line of axis cs
    /// </summary>
    internal class DimensionAngularPresenter3D : 
        DimensionPresenter3D,
        IDimensionAngularDrawStrategyData
    {
        /// <summary>
        /// Holds the typed angular view model, so the angular properties can read it without
        /// casting the base presenter's line.
        /// </summary>
        private readonly DimLineAngularVM dimensionLineAngular;

        public DimensionAngularPresenter3D(DimLineAngularVM dimensionLine) : base(dimensionLine)
        {
            this.dimensionLineAngular = dimensionLine;
        }

        public IPoint3D CenterPoint => this.dimensionLineAngular.CenterPoint;

        public IPoint3D BeginPoint => this.dimensionLineAngular.BeginPoint;

        public double Angle => this.dimensionLineAngular.Angle;

        public Vector3D DimensionPlaneNormal => this.dimensionLineAngular.NormalVector;


        public override Enum TypeStrategy => PolylineStrategyTypes.DimensionAngularPolylineStrategy;


        /// <summary>
        /// Unlike the member presenters, no selection or highlight state is refreshed before
        /// building.
        /// </summary>
        public override IDrawEntity PrepareDrawEntity()
        {
            IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(this.TypeStrategy);
            if (strategy != null)
            {
                return strategy.BuildDrawElement(this);
            }

            return null;
        }
    }
}
