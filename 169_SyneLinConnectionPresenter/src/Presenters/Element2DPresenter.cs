/*
 * Presents a 2D structural element (a planar region with thickness and Z eccentricity) for
 * drawing, and serves as the data source for several draw strategies at once. PrepareDrawEntity
 * first refreshes the selection state from the setup, then picks a region strategy from the
 * setup's beam-model flag. In solid mode it also draws the outline and each opening as lines,
 * setting Polyline before each line build so the strategies read this object's current state.
 * Colors, label and LCS axes follow the setup.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.PresentationStrategy;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.Strategy.RegionStrategy;
using GALVENO.StructModel.Structure;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>
	/// Presenter for <see cref="IElement2D"/>
	/// </summary>
	public class Element2DPresenter : IPresenter, ILCSDrawStrategyData, IInternalNodesDrawStrategyData, ILineDrawStrategyData,
		IPolylineDrawStrategyData, ISolidDrawStrategyData, ICompleteDrawStrategyData, IOffsetDrawStrategyData, IRegionDrawStrategyData
	{
		private readonly IElement2D element;
		private readonly IStructMemberPresenterSetup setup;
		private bool current;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="element"></param>
		/// <param name="setup"></param>
		public Element2DPresenter(IElement2D element, IStructMemberPresenterSetup setup)
		{
			this.element = element;
			this.setup = setup;
		}

		public Alignment Alignment => Alignment.Z;
		public double AxisLength => 1;
		/// <summary>
		/// Uses the palette's Current color when the element was among the setup's selected items
		/// at the last PrepareDrawEntity, otherwise the Members color; both pass through
		/// PresentersHelper.SetAccToSetup.
		/// </summary>
		public Color Color => PresentersHelper.SetAccToSetup(current ? setup.PaletteSetting.Current
			: setup.PaletteSetting.Members, setup);

		/// <summary>
		/// <see cref="IModelItem"/>
		/// </summary>
		public IModelItem DataElement { get => element; set => throw new System.NotSupportedException(); }
		public bool DrawLCSAxisX => setup.DrawBeamLCS;
		/// <summary>
		/// The Y and Z axes are drawn exactly when the X axis is, so all three follow the setup's
		/// DrawBeamLCS flag.
		/// </summary>
		public bool DrawLCSAxisY => DrawLCSAxisX;
		public bool DrawLCSAxisZ => DrawLCSAxisX;
		public bool DrawNodeLabels => false;
		public bool FillLabelBackGround => true;
		public string FontFamilyName => "Tahoma";
		public float FontSize => 10;
		public double InplaneOffset => 0;
		public bool IsSelected { get; private set; }
		/// <summary>
		/// Null unless the setup exists and DrawMemberLabel is true; in that case it is the
		/// element's name.
		/// </summary>
		public string Label => setup?.DrawMemberLabel != true ? null : element.Name;
		public Color LabelBackgroundColor => PresentersHelper.LabelBackgroundColor;
		public Color LabelColor => PresentersHelper.LabelColor;
		public System.Collections.Generic.IList<IMatrix44> LCS
		{
			get
			{
				if (element == null)
					return new IMatrix44[] { };

				// Always holds one entry, which is null when the element has no geometric region;
				// a null element gives an empty list.
				return new IMatrix44[] { element.GeometricRegion != null ?
						GeomOperation.MatrixRegion(element.GeometricRegion) : null };
			}
		}
		public Color LCSAxisXColor => PresentersHelper.LCSAxisXColor;
		public Color LCSAxisYColor => PresentersHelper.LCSAxisYColor;
		public Color LCSAxisZColor => PresentersHelper.LCSAxisZColor;
		public int NodesCount => 0;
		public double OffsetX => 0d;
		public double OffsetY => 0d;
		public double OffsetZ => element.EccentricityZ;
		public IRegion3D Region => element.GeometricRegion;
		public double ScaleXYZ => 1;
		public double Thickness => element.Thickness;
		public Vector3D? Normal => null;
		public System.Enum TypeStrategy => GetStrategyType();
		public int UniqueID => GetHashCode();

		public LinePattern LinePattern => LinePattern.Solid;
		public float LineThickness => 1;
		public bool IsHighlightLine => false;
		public IPolyLine3D Polyline { get; set; }
		public double ScaleY => 1;
		public double ScaleZ => 1;
		public double OffsetBegin => 0;
		public double OffsetEnd => 0;

		public IPoint3D GetNode(int nodeIndex)
		{
			// Node i is the end point of outline segment i, so index 0 is the end of the first
			// segment.
			return element.GeometricRegion.Outline.Segments.ElementAt(nodeIndex).EndPoint;
		}
		public string GetNodeLabel(int nodeIndex)
		{
			var point = element.GeometricRegion.Outline.Segments.ElementAt(nodeIndex).EndPoint as IModelItem;

			if (!string.IsNullOrEmpty(point.Name))
				return point.Name;

			// For example, an unnamed point with Id 5 gives "N 5", and an unnamed point with a
			// negative Id gives an empty label.
			if (point.Id < 0)
				return string.Empty;

			return $"N {point.Id}";
		}
		public Vector3D GetOffset(int index, bool begin)
		{
			return new Vector3D();
		}
		public double GetRotation(int index, bool begin)
		{
			return 0;
		}
		/// <summary>
		/// <see cref="IDrawablePresenter.PrepareAssociatedDrawEntities"/> 
		/// </summary>
		/// <returns></returns>
		public System.Collections.Generic.IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return null;
		}
		public IDrawEntity PrepareDrawEntity()
		{

			// Must run before any strategy builds, because Color reads the current flag set here.
			InitializePropertiesAccToSetup();

			RegionStrategyTypes regionStrategyType = this.GetStrategyType();

			if (regionStrategyType == RegionStrategyTypes.SolidWithMesh)
			{
				var regionStrategy = StrategyFactory.GetRegionStrategy(regionStrategyType);
				IDrawEntity drawEntity = regionStrategy.BuildDrawElement(this);

				var polylineStrategy = StrategyFactory.GetPolyLineStrategy(PolylineStrategyTypes.Line);
				if (polylineStrategy != null)
				{
					// The outline comes first, then each opening. Each one is set into Polyline
					// before the line strategy builds, and its entities are appended to the region
					// entity, so Polyline keeps the last one afterwards.
					foreach (var outline in new IPolyLine3D[] { this.Region.Outline }.Concat(this.Region.Openings).ToArray())
					{
						this.Polyline = outline;

						IDrawEntity polylineEntity = polylineStrategy.BuildDrawElement(this);
						drawEntity.AddEntities(polylineEntity.Entities);
					}
				}

				return drawEntity;
			}
			var drawStrategy = StrategyFactory.GetRegionStrategy(regionStrategyType);
			return drawStrategy?.BuildDrawElement(this);
		}
		private RegionStrategyTypes GetStrategyType()
		{
			if (setup?.DrawBeamModel == true)
			{
				return RegionStrategyTypes.Outline;
			}

			return RegionStrategyTypes.SolidWithMesh;
		}
		private void InitializePropertiesAccToSetup()
		{
			this.IsSelected = false;
			current = setup.SelectedItems.Contains(element);
		}
	}
}
