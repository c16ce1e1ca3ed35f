/*
 * Draws a weld as a set of separate segments, pairing Line1 and Line2 segments by index. Segments
 * come from GetIntermittentSegments for welds flagged intermittent, otherwise from the weld's own
 * geometry. PrepareDrawEntity first tries solid fillet bodies for each segment, when solid
 * presentation is enabled and the placement is not Inside. If that yields no entities, it draws
 * one flat region per segment through the region strategy. The regions are built lazily and reused
 * by PrepareAssociatedDrawEntities to add outline edges.
 */
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter
{
	public class IntermittentWeldPresenter : WeldPresenter
	{
		/// <summary>
		/// Built on first access to Regions and cached, so the regions reflect the weld geometry at
		/// that moment.
		/// </summary>
		private Lazy<IEnumerable<Region3D>> lazyWeldRegions;

		/// <summary>
		/// Set to each region in turn while drawing, because the region strategy reads the Region
		/// property back from this presenter.
		/// </summary>
		private IRegion3D region;

		public override IRegion3D Region => this.region;

		public IEnumerable<IRegion3D> Regions => this.lazyWeldRegions.Value;

		public IntermittentWeldPresenter(IConnectionPresenterSetup connectionPresentSetup, IWeld weld, bool transparent)
			: base(connectionPresentSetup, weld, transparent)
		{
			this.lazyWeldRegions = new Lazy<IEnumerable<Region3D>>(delegate
			{
				IWeldGeometry intermittentSegments = base.Weld.WeldType.HasFlag(WeldTypeCode.WT_INTERMITTENT) ? (base.Weld as IIntermittentWeld).GetIntermittentSegments() : base.Weld.Geometry;
				int segmentCount = intermittentSegments.Line1.Count;
				List<Region3D> list = new List<Region3D>(segmentCount);
				// Line2 is indexed by the same i, so it must hold at least as many segments as
				// Line1.
				for (int i = 0; i < segmentCount; i++)
				{
					ISegment3D iSegment3D = intermittentSegments.Line1[i];
					ISegment3D iSegment3D2 = intermittentSegments.Line2[i];
					Region3D item = new Region3D();
					// The outline runs along Line1, across to the end of Line2, back along Line2
					// and across to the start; for example, Line1 (0,0,0)-(1,0,0) and Line2
					// (0,1,0)-(1,1,0) give the rectangle (0,0,0), (1,0,0), (1,1,0), (0,1,0).
					IPolyLine3D outline = item.Outline;
					outline.Add(new LineSegment3D(iSegment3D.StartPoint, iSegment3D.EndPoint));
					outline.Add(new LineSegment3D(iSegment3D.EndPoint, iSegment3D2.EndPoint));
					outline.Add(new LineSegment3D(iSegment3D2.EndPoint, iSegment3D2.StartPoint));
					outline.Add(new LineSegment3D(iSegment3D2.StartPoint, iSegment3D.StartPoint));
					list.Add(item);
				}
				return list;
			});
		}

		public override IDrawEntity PrepareDrawEntity()
		{
			this.InitializePropertiesAccToSetup();
			IDrawStrategy regionStrategy = StrategyFactory.GetRegionStrategy(base.TypeStrategy);
			if (regionStrategy != null)
			{
				DrawEntity drawEntity = new DrawEntity();
				if (base.SolidWeldsPresentationEnabled && base.Weld.Placement != WeldLinePlacemet.Inside)
				{
					// Like the lazy regions, a plain weld falls back to its full geometry.
					IWeldGeometry intermittentSegments = base.Weld.WeldType.HasFlag(WeldTypeCode.WT_INTERMITTENT) ? (base.Weld as IIntermittentWeld).GetIntermittentSegments() : base.Weld.Geometry;
					int segmentCount = intermittentSegments.Line1.Count;
					for (int i = 0; i < segmentCount; i++)
					{
						// Each segment is drawn from a clone whose Geometry is replaced by a
						// one-segment WeldGeometry that keeps the original related plate edge.
						IWeld iWeld = base.Weld.Clone();
						iWeld.Geometry = new WeldGeometry
						{
							Line1 = new PolyLine3D(new List<ISegment3D>
							{
								intermittentSegments.Line1[i]
							}),
							Line2 = new PolyLine3D(new List<ISegment3D>
							{
								intermittentSegments.Line2[i]
							}),
							RelatedPltEdge = base.Weld.Geometry.RelatedPltEdge
						};
						// A front fillet draws the near side, a rear fillet the opposite side, and
						// a double fillet both, giving two solids per segment.
						if (base.Weld.WeldType.HasFlag(WeldTypeCode.WT_FILLET) || base.Weld.WeldType.HasFlag(WeldTypeCode.WT_DOUBLE_FILLET))
						{
							IEntity item = this.DrawSolidWeld(iWeld, opositeSide: false);
							drawEntity.AddEntity(item, Color);
						}
						if (base.Weld.WeldType.HasFlag(WeldTypeCode.WT_FILLET_REAR) || base.Weld.WeldType.HasFlag(WeldTypeCode.WT_DOUBLE_FILLET))
						{
							IEntity item2 = this.DrawSolidWeld(iWeld, opositeSide: true);
							drawEntity.AddEntity(item2, Color);
						}
					}
				}
				// Falls back to flat regions whenever no solid was added, which covers disabled
				// solid presentation, Inside placement and weld types without fillet flags.
				if (!drawEntity.Entities.Any())
				{
					foreach (IRegion3D region in this.Regions)
					{
						this.region = region;
						IDrawEntity drawEntity2 = regionStrategy.BuildDrawElement(this);
						drawEntity.AddEntities(drawEntity2.Entities);
					}
				}
				return drawEntity;
			}
			return null;
		}

		public override IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			// A missing weld yields null; otherwise the list is returned even when it stays empty
			// because the strategy type draws no edges.
			if (base.Weld == null)
			{
				return null;
			}
			IEnumerable<IRegion3D> regions = this.Regions;
			IList<IDrawEntity> list = new List<IDrawEntity>();
			if (WeldPresenter.IsDrawEdge((RegionStrategyTypes)base.TypeStrategy))
			{
				foreach (IRegion3D item in regions)
				{
					WeldPresenter.AddEdge(item.Outline, list);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns null when the weld tools supply no geometry for either side.
		/// </summary>
		private IEntity DrawSolidWeld(IWeld weld, bool opositeSide)
		{
			IList<IPoint3D> points;
			IList<IPoint3D> points2;
			WeldTools.GetSolidWeldGeometry(weld, opositeSide, out points, out points2);
			if (points == null || points2 == null)
			{
				return null;
			}
			// The first point list takes indices 0–4 and the second 5–9, so the triangle table
			// needs five points in each list.
			List<IPoint3D> vertices = new List<IPoint3D>();
			vertices.AddRange(points);
			vertices.AddRange(points2);
			List<IIndexTriangle> triangles = new List<IIndexTriangle>();
			// The fans 0-3-4, 0-2-3 and 0-1-2 close the first end and 5-7-6, 5-8-7 and 5-9-8 close
			// the second; the remaining triangles join the two rings into side faces.
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 3, 4));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 2, 3));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 1, 2));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(1, 6, 2));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(2, 6, 7));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(3, 2, 7));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(3, 7, 8));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(4, 3, 8));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(4, 8, 9));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 4, 9));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(0, 9, 5));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(1, 0, 5));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(1, 5, 6));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(5, 7, 6));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(5, 8, 7));
			triangles.Add(GraphlorlaNexFactory.CreateIndexTriangle(5, 9, 8));
			return GraphlorlaNexFactory.SolidFromTriangles(vertices, triangles);
		}
	}
}
