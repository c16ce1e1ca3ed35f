/*
 * Reuses the base point support presenter unchanged and only sets its view scale from the setup's
 * main element size.
 */
using System;
using System.Linq;
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using CI.Material;
using GALVENO.PresentationStrategy;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Supports;
using GALVENO.StructModel.Theory;

namespace SyneLin.ConnectionPresenter.Presenters
{
    using CI.Presenter.Point;

    using SyneLin.ConnectionPresenter.Structure;

    /// <summary>
    /// Draws support
    /// </summary>
    public class PointSupportPresenter : GALVENO.Presenter.Point.PointSupportPresenter
    {
        public PointSupportPresenter(ISupportGeneral pointSupport, IConnectionPresenterSetup connectionPresentSetup) : base(pointSupport)
        {
            // For example, size 10 gives (1 − 0.1) × 0.5 = 0.45. Larger sizes approach 0.5. Sizes
            // between 0 and 1.25 fall below 0.1 and are clamped to 0.1.
            this.ViewSetup.ScaleXYZ = Math.Max((1.0 - 1.0 / connectionPresentSetup.SizeOfMainElement) * 0.5, 0.1);
        }
    }
}
