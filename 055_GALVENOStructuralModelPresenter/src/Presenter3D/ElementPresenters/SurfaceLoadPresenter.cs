/*
 * Feeds the load-region draw strategy with the data of one surface load. Its region is the load's
 * geometry, and its arrows are three-dimensional with only a Z component taken from the load's Fz.
 * Arrow spacing comes from the outline's longest segment, and the scale from the setup's load
 * scale. Unlike the structural region presenter, it never consults highlight or selection, reports
 * no nodes or labels, and adds no associated entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using CI.Presenter;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.StructModel.Loading;
using GALVENO.DataModel;
using GALVENO.StructuralModelPresenter.Presenter3D;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using CI.PresenterSetup.Presenter3D;
using GALVENO.PresentationStrategy;

namespace GALVENO.StructuralModelPresenter.Presenter3D.ElementPresenters
{
	class SurfaceLoadPresenter: IPresenter, IRegionDrawStrategyData, IDrawStrategyData, IInternalNodesDrawStrategyData, IRegionArrowDrawStrategyData {
		private StructuralModelPresenterSetup smpSetup;
		internal SurfaceLoadPresenter(ILoadOnSurface load, StructuralModelPresenterSetup smpSetup) {
			SurfaceLoadElement = load;
			this.smpSetup = smpSetup;
		}

		#region IRegionDrawStrategyData member
		public System.Windows.Media.Color Color {
			get {
				byte red = 165;
				byte green = 42;
				byte blue = 42;
				return System.Windows.Media.Color.FromRgb(red, green, blue);
			}
		}
		public System.Enum TypeStrategy {
			get {
				return RegionStrategyTypes.LoadRegionStrategy;
			}
		}
		public string FontFamilyName {
			get {
				return string.Empty;
			}
		}
		public float FontSize {
			get {
				return 0;
			}
		}
		public string Label {
			get {
				return string.Empty;
			}
		}
		public bool FillLabelBackGround {
			get {
				return false;
			}
		}
		public System.Windows.Media.Color LabelColor {
			get {
				return System.Windows.Media.Color.FromArgb(255, 0, 0, 0);
			}
		}
		public System.Windows.Media.Color LabelBackgroundColor {
			get {
				return System.Windows.Media.Color.FromArgb(255, 125, 125, 125);
			}
		}
		#endregion

		#region IDrawStrategyData member
		public int UniqueID {
			get {
				return GetHashCode();
			}
		}

		public bool IsSelected {
			get {
				return false;
			}
		}
		#endregion

		#region IAreaElement member
		public IRegion3D Region {
			get {
				// Read from the load on every access, so it always reflects the load's current
				// geometry object.
				return SurfaceLoadElement.Geometry;
			}
		}
		#endregion
		#region IOffsetDrawStrategyData member
		public double OffsetX {
			get {
				return 0.0;
			}
		}
		public double OffsetY {
			get {
				return 0.0;
			}
		}
		public double OffsetZ {
			get {
				return 0.0;
			}
		}
		public double ScaleXYZ { 
			get {
				// Taken live from the setup, so the arrow scale follows the setup's LoadScale at
				// each read.
				return  smpSetup.LoadScale;
			}
		}
		#endregion
		#region IPresenterNodeData member
		public bool DrawNodeLabels {
			get {
				return false;
			}
		}
		public int NodesCount {
			get {
				// No nodes are reported; GetNodeLabel and GetNode return null for any index.
				return 0;
			}
		}
		public string GetNodeLabel(int nodeIndex) {
			return null;
		}
		public IPoint3D GetNode(int nodeIndex) {
			return null;
		}
		#endregion
		#region IRegionOffsetDrawStrategyData member
		public double InplaneOffset { //distance of the region from the structure plane
			get {
				return 0.0;
			}
		}
		#endregion

		//
		// IRegionArrowDrawStrategyData members
		//
		#region IRegionArrowDrawStrategyData Members

		public bool Is3DArrow {
			get {
				return true;
			}
		}

		public double ValueX {
			get {
				return 0;
			}
		}

		public double ValueY {
			get {
				return 0;
			}
		}

		public double ValueZ {
			get {
				// The sign is flipped: an Fz of 5 yields a ValueZ of -5, while X and Y stay 0.
				return SurfaceLoadElement.Fz * -1;
			}
		}

		public ColorType ColorType {
			get {
				return ColorType.ConstColor;
			}
		}

		public double ArrowSpacing {
			// One fifth of the longest outline segment; e.g. a longest edge of 10 spaces the
			// arrows 2 apart.
			get { return GALVENO.Geometry3D.GeomOperation.GetLengthOfLargestSegment(SurfaceLoadElement.Geometry.Outline) * 0.2; }
		}

		#endregion

		//
		// IPresenter Members
		//
		#region IPresenter Members

		public IModelItem DataElement {
			get {
				return SurfaceLoadElement;
			}
			set {
				// A value that is not an ILoadOnSurface stores null, after which Region, ValueZ
				// and ArrowSpacing throw when read.
				SurfaceLoadElement = value as ILoadOnSurface;
			}
		}

		private ILoadOnSurface SurfaceLoadElement {
			get;set;
		}


		/// <summary>
		/// Builds the entity straight from the factory's load-region strategy, with no setup
		/// refresh. Returns null if no strategy is registered.
		/// </summary>
		public IDrawEntity PrepareDrawEntity() {
			IDrawStrategy drawStrategy = null;
			drawStrategy = StrategyFactory.GetRegionStrategy(TypeStrategy);
			if(drawStrategy != null) {
				IDrawEntity drawElement = drawStrategy.BuildDrawElement(this);
				return drawElement;
			}
			return null;
		}

		public IList<IDrawEntity> PrepareAssociatedDrawEntities() {
			// Returns null rather than an empty list, so callers must handle null.
			return null;
		}

		#endregion
	}
}
