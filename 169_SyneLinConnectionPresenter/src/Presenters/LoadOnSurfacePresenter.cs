/*
 * Presents a load spread over a surface region. PrepareDrawEntity draws the region's outline and
 * each opening through the LoadOnLine polyline strategy, treating this object as a uniform line
 * load with a constant value along each edge. For loads in the local system it also adds a solid
 * whose thickness is the scaled load. Polyline is reassigned before each line build, so strategies
 * read whichever edge is current, and Region and Alignment orient the solid against the region's
 * normal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.PresentationStrategy;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.StructModel.Loading;
using GALVENO.Strategy.RegionStrategy;


namespace SyneLin.ConnectionPresenter.Presenters
{
	class LoadOnSurfacePresenter : IPresenter, ILineLoadDrawStrategyData, ISolidDrawStrategyData, IRegionDrawStrategyData, IInternalNodesDrawStrategyData
	{
		private IConnectionPresenterSetup connectionPresentSetup;
		private double sizeFactor = 0.08;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="connectionPresentSetup"></param>
		/// <param name="loadOnSurface"></param>
		internal LoadOnSurfacePresenter(IConnectionPresenterSetup connectionPresentSetup, LoadOnSurfaceVM loadOnSurface)
		{
			this.DataElement = loadOnSurface.LoadCase;
			this.LoadElement = loadOnSurface.LoadOnSurface;
			this.LCS = loadOnSurface.LCS;
			this.connectionPresentSetup = connectionPresentSetup;
			sizeFactor = connectionPresentSetup.SizeOfMainElement / 10;
		}
		/// <summary>
		/// Uses the same RGB as the setup's steel load color with alpha 30, so the fill is mostly
		/// transparent.
		/// </summary>
		public Color Color { get => Color.FromArgb(30, connectionPresentSetup.PaletteSetting.SteelLoad.R, connectionPresentSetup.PaletteSetting.SteelLoad.G, connectionPresentSetup.PaletteSetting.SteelLoad.B); }
		public Enum TypeStrategy => PolylineStrategyTypes.LoadOnLine;
		public string FontFamilyName => string.Empty;
		public float FontSize => 0;
		public string Label => string.Empty;
		public bool FillLabelBackGround => false;
		public Color LabelColor => Color.FromArgb(255, 0, 0, 0);
		public Color LabelBackgroundColor => Color.FromArgb(255, 125, 125, 125);
		public int UniqueID => GetHashCode();
		public bool IsSelected => false;
		/// <summary>
		/// <see cref="IPolylinePresenter.PolyLine"/>
		/// </summary>
		public IPolyLine3D Polyline { get; set; }
		/// <summary>
		/// <see cref="CI.Presenter.IPolylinePresenter.GetOffset"/>
		/// </summary>
		public Vector3D GetOffset(int index, bool begin)
		{
			// Shifts only along Z; unlike line loads there is no Y offset.
			return new Vector3D(0, 0, OffsetZ);
		}
		/// <summary>
		/// <see cref="CI.Presenter.IPolylinePresenter.GetRotation"/>
		/// </summary>
		public double GetRotation(int index, bool begin)
		{
			return 0;
		}
		/// <summary>
		/// Scaled against the setup's largest surface load, the same way line loads use their own
		/// maximum.
		/// </summary>
		public double ScaleY { get { return sizeFactor / connectionPresentSetup.MaxValueForPresentation.SurfaceLoad; } }
		public double ScaleZ { get { return sizeFactor / connectionPresentSetup.MaxValueForPresentation.SurfaceLoad; } }
		public double OffsetBegin => 0;
		public double OffsetEnd => 1;
		public bool Is3DArrow => true;
		public double PositionBegin => 0;
		public double PositionEnd => 1;
		/// <summary>
		/// Both ends use only the negated Fz, so the value is constant along the edge; for example,
		/// Fz = -2 gives 2.
		/// </summary>
		public double ValueAtBegin { get { return LoadElement.Fz * (-1.0); } }
		public double ValueAtEnd { get { return LoadElement.Fz * (-1.0); } }

		/// <summary>
		/// <see cref="IModelItem"/>
		/// </summary>
		public IModelItem DataElement { get; set; }

		private ILoadOnSurface LoadElement { get; set; }

		public double RelativeBeginPosition => 0;
		public double RelativeEndPosition => 1;
		public LoadImpulse LoadAtBegin => new LoadImpulse(LoadElement.Fx, LoadElement.Fy, LoadElement.Fz);
		public LoadImpulse LoadAtEnd => new LoadImpulse(LoadElement.Fx, LoadElement.Fy, LoadElement.Fz);
		public LoadType Type => LoadType.Uniform;
		public bool InLCS => LoadElement.Direction == LoadDirection.LCS;
		public double OffsetZ { get; set; }
		public IMatrix44 LCS { get; set; }
		public Alignment Alignment
		{
			get
			{
				Vector3D nx = new Vector3D();
				// The outline's normal is flipped for clockwise outlines so it matches the
				// anticlockwise orientation that Region produces.
				GeomOperation.GetNormal(Region.Outline, ref nx);

				if (!GeomOperation.IsAntiClockwise(Region.Outline))
				{
					nx *= -1;
				}

				// Takes the Z axis of the load geometry's local system in global coordinates and
				// combines it with the normal through the | operator; a non-negative result gives
				// Alignment.Z, otherwise NegativeZ.
				if ((LoadElement.Geometry.LCS.GetCoordinateSystemMatrix(new Point3D())
					.TransformToGCS(new Vector3D(0, 0, 1)) | nx) >= 0)
				{
					return Alignment.Z;
				}

				return Alignment.NegativeZ;
			}
		}
		/// <summary>
		/// For example, Fz = -20 with ScaleZ 0.002 gives a thickness of 0.04, while a positive Fz
		/// gives a negative thickness.
		/// </summary>
		public double Thickness { get { return -1 * LoadElement.Fz * ScaleZ; } }
		public Vector3D? Normal => null;

		public IRegion3D Region
		{
			get
			{
				// reverse countour (regin outline) for stright face showing
				if (!GeomOperation.IsAntiClockwise(LoadElement.Geometry.Outline))
				{
					Region3D r = new Region3D(LoadElement.Geometry);
					r.Outline = GeomOperation.Reverse(r.Outline);

					return r;
				}
				return LoadElement.Geometry;
			}
		}
		public double OffsetX => 0;
		public double OffsetY => 0;
		public double ScaleXYZ => 1;
		public bool DrawNodeLabels => false;
		public int NodesCount => 0;

		public string GetNodeLabel(int nodeIndex)
		{
			return "";
		}
		public IPoint3D GetNode(int nodeIndex)
		{
			return null;
		}

		/// <summary>
		/// <see cref="IDrawablePresenter.PrepareDrawEntity"/> 
		/// </summary>
		/// <returns></returns>                
		public  IDrawEntity PrepareDrawEntity()
		{
			IDrawStrategy lineStrategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);
			IDrawStrategy regionStrategy = StrategyFactory.GetRegionStrategy(RegionStrategyTypes.Solid);
			if (lineStrategy != null)
			{
				// Lists the outline first, then each opening, taken from the load's own geometry
				// rather than from the reoriented Region.
				IList<IPolyLine3D> regionOutlines = new List<IPolyLine3D>(1);
				regionOutlines.Add(LoadElement.Geometry.Outline);
				foreach (IPolyLine3D pl in LoadElement.Geometry.Openings)
					regionOutlines.Add(pl);

				IDrawEntity entity = null;
				foreach (IPolyLine3D pl in regionOutlines)
				{
					this.Polyline = pl;
					IDrawEntity plEntity = lineStrategy.BuildDrawElement(this);
					// The first edge's entity becomes the container, and the entities of later
					// edges are appended to it.
					if (entity == null)
						entity = plEntity;
					else
						entity.AddEntities(plEntity.Entities);
				}

				// The solid is added only for loads in the local system; each of its entities
				// points to the container through EntityData before joining it.
				if (this.InLCS)
				{
					IDrawEntity drawEntityReg = regionStrategy.BuildDrawElement(this);
					foreach (GALVENO.GraphlorlaNex.GraphicEntities.IEntity ie in drawEntityReg.Entities)
					{
						ie.EntityData = entity;
						entity.Entities.Add(ie);
					}
				}
				return entity;
			}
			// When there is no LoadOnLine strategy the result is null, even if a solid strategy
			// exists.
			return null;
		}

		/// <summary>
		/// <see cref="IDrawablePresenter.PrepareAssociatedDrawEntities"/> 
		/// </summary>
		/// <returns></returns>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return null;
		}
	}
}
