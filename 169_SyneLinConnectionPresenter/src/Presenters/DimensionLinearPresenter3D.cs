/*
 * Presents a linear dimension line in 3D. It passes the wrapped view model's geometry, collision
 * points, local coordinate system and side flag to the polyline strategy registered for linear
 * dimensions, and that strategy builds the draw entity from this object.
 */
using GALVENO.GraphlorlaNex.PresentationStrategy;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>
	/// Presenter for <see cref="DimLineLinearVM"/>
	/// </summary>
	internal class DimensionLinearPresenter3D : DimensionPresenter3D, IDimensionLineDrawStrategyData
	{
		/// <summary>
		/// This is the same object the base class stores as DimensionLine, kept with its linear
		/// type so the geometry members need no cast.
		/// </summary>
		private readonly DimLineLinearVM dimLineLinear;


		public DimensionLinearPresenter3D(DimLineLinearVM dimensionLine)
			: base(dimensionLine)
		{
			dimLineLinear = dimensionLine;
		}

		public override System.Enum TypeStrategy => PolylineStrategyTypes.DimensionLinear;

		public System.Collections.Generic.IList<System.Collections.Generic.IList<GALVENO.Geometry3D.IPoint3D>> DimensionGeometry => dimLineLinear.DimensionGeometry;

		public System.Collections.Generic.IList<GALVENO.Geometry3D.IPoint3D> CollisionPoints => dimLineLinear.CollisionPoints;

		public GALVENO.Geometry3D.IMatrix44 LCS => dimLineLinear.LCS;

		public bool OppositeSide => dimLineLinear.OppositeSide;

		public override GALVENO.GraphlorlaNex.IDrawEntity PrepareDrawEntity()
		{
			GALVENO.GraphlorlaNex.IDrawStrategy drawStrategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);
			// Gives null when the factory has no strategy for DimensionLinear.
			return drawStrategy?.BuildDrawElement(this);
		}
	}
}
