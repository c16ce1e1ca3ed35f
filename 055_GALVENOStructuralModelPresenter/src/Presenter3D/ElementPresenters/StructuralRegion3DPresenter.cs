/*
 * Feeds the region draw strategies with the data of one structural region. PrepareDrawEntity first
 * refreshes the highlight and selection flags from the setup's view settings. It then asks
 * StrategyFactory for the strategy named by TypeStrategy and builds the entity with this presenter
 * as its data source. That strategy reads back fixed presentation values and the outline's nodes,
 * whose labels depend on the setup and on the highlight flag. Those flags therefore reflect the
 * latest PrepareDrawEntity call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using CI.Presenter;
using CI.Presenter.Segment;
using GALVENO.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.DataModel;
using GALVENO.StructuralModelPresenter.Presenter3D;
using CI.PresenterSetup.Presenter3D;
using GALVENO.PresentationStrategy;

namespace GALVENO.StructuralModelPresenter.Presenter3D.ElementPresenters {
	class StructuralRegion3DPresenter : IPresenter, IRegionDrawStrategyData, IDrawStrategyData, IInternalNodesDrawStrategyData, IOffsetDrawStrategyData {
		private IRegion3D region;
		private StructuralModelPresenterSetup smpSetup;
		/// <summary>
		/// Both arguments are stored as given; smpSetup is read on every draw preparation and label
		/// query, so it must not be null.
		/// </summary>
		internal StructuralRegion3DPresenter(IRegion3D region, StructuralModelPresenterSetup smpSetup) {
			this.region = region;
			this.smpSetup = smpSetup;
		}
		public IModelItem DataElement {
			get {
				return region as IModelItem;
			}
			set {
				// A value that is not an IRegion3D leaves region null;
				// PrepareAssociatedDrawEntities then returns null and node queries throw.
				region = value as IRegion3D;
			}
		}
		// isHighLighted
		private bool isHighLighted = false;
		/// <summary>
		/// Must run before DrawNodeLabels and IsSelected are read, since it refreshes the flags
		/// they depend on. Returns null when the factory has no strategy for TypeStrategy.
		/// </summary>
		public IDrawEntity PrepareDrawEntity() {
			// initialize properties according to the setup
			InitializePropertiesAccToSetup();

			// prepare the draw strategy data
			IDrawStrategy drawStrategy = StrategyFactory.GetRegionStrategy(TypeStrategy);
			if(drawStrategy != null) {
				IDrawEntity drawElement = drawStrategy.BuildDrawElement(this);
				return drawElement;
			}
			return null;
		}
		public IList<IDrawEntity> PrepareAssociatedDrawEntities() {
			// init
			if(region == null) {
				// A missing region yields null, not an empty list.
				return null;
			}
			IList<IDrawEntity> drawEntityList = new List<IDrawEntity>();
			// create edge
			if(IsDrawEdge((RegionStrategyTypes)TypeStrategy)) {
				// outline
				AddEdge(region.Outline, drawEntityList);
				// openings
				foreach(IPolyLine3D opening in region.Openings) {
					AddEdge(opening, drawEntityList);
				}
				// comfort zone
				// get bounding points
				IPoint3D minBoundary = null;
				IPoint3D maxBoundary = null;
				GeomOperation.GetBoundingPoints(region.Outline, ref minBoundary, ref maxBoundary);
				double offset = GeomOperation.Distance(minBoundary, maxBoundary) / 10;
				// outline
				IPolyLine3D comfortOutline = GeomOperation.GetSurroundingPolygon(region.Outline, offset);
				AddEdge(comfortOutline, drawEntityList, LinePattern.Dash);
				// openings
				foreach(IPolyLine3D opening in region.Openings) {
					comfortOutline = GeomOperation.GetSurroundingPolygon(opening, offset);
					AddEdge(comfortOutline, drawEntityList, LinePattern.Dash);
				}
			}
			return drawEntityList;
		}

		#region IRegionDrawStrategyData member
		public System.Windows.Media.Color Color {
			get {
				return System.Windows.Media.Colors.Gray;
			}
		}
		public System.Enum TypeStrategy {
			get {
				return RegionStrategy();
			}
		}
		public string FontFamilyName {
			get {
				return "Tahoma";
			}
		}
		public float FontSize {
			get {
				return 8.25f;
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

		/// <summary>
		/// The cast yields whatever RegionStrategyTypes member has value 1, and
		/// StrategyFactory.GetRegionStrategy receives that value.
		/// </summary>
		private System.Enum RegionStrategy() {
			return (RegionStrategyTypes)1;
		}
		#endregion

		#region IDrawStrategyData member
		public int UniqueID {
			get {
				// Derived from this presenter's hash code, so it follows the presenter instance
				// rather than the region it wraps.
				return GetHashCode();
			}
		}

		/// <summary>
		/// Set only by InitializePropertiesAccToSetup, so it stays false until the first
		/// PrepareDrawEntity call.
		/// </summary>
		public bool IsSelected {
			get;
			private set;
		}
		#endregion

		#region IAreaElement member
		public IRegion3D Region {
			get {
				return region;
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
				return 1.0;
			}
		}
		#endregion
		#region IPresenterNodeData member
		public bool DrawNodeLabels {
			get {
				// Labels need DrawNodesLabels. When DrawLabelOnlyCurrentEntity is on, the region
				// must also be highlighted: with both options on and no highlight the result is
				// false. With DrawLabelOnlyCurrentEntity off, DrawNodesLabels alone decides.
				return ((smpSetup.DrawLabelOnlyCurrentEntity && isHighLighted)
					|| !(smpSetup.DrawLabelOnlyCurrentEntity)) && smpSetup.DrawNodesLabels;
			}
		}
		public int NodesCount {
			get {
				// The count comes from the outline, while GetNode and GetNodeLabel index
				// Outline.Segments and take each segment's end point.
				return region.Outline.Count;
			}
		}
		public string GetNodeLabel(int nodeIndex) {
			// The end point must implement IModelItem; otherwise mElement is null and reading Name
			// throws.
			IModelItem mElement = region.Outline.Segments[nodeIndex].EndPoint as IModelItem;
			// A non-empty name wins. Otherwise a negative Id gives no label and any other Id gives
			// 'N ' plus the Id, e.g. Id 12 becomes 'N 12'.
			if(mElement.Name.Length > 0) {
				return mElement.Name;
			}
			else if(mElement.Id < 0) {
				return string.Empty;
			}
			return "N " + mElement.Id.ToString();
		}
		public IPoint3D GetNode(int nodeIndex) {
			return region.Outline.Segments[nodeIndex].EndPoint;
		}
		#endregion
		#region IRegionOffsetDrawStrategyData member
		public double InplaneOffset {
			get {
				return 0.0;
			}
		}
		public double Thickness {
			get {
				return 0.0;
			}
		}
		#endregion
		#region private method
		// add edge
		void AddEdge(IPolyLine3D outline, IList<IDrawEntity> drawEntityList, LinePattern lineStyle = LinePattern.Solid) {
			IDrawStrategy drawStrategy = StrategyFactory.GetSegmentStrategy(GALVENO.GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy.LineStrategy);
			foreach(ISegment3D segment in outline.Segments) {
				Edge edge = new Edge(segment, region as IModelItem);
				edge.LineStyle = lineStyle;
				edge.Color = this.Color;
				edge.LineThickness = 1.0f;
				if(isHighLighted) {
					edge.LineThickness = 2.0f;
				}
				edge.TypeStrategy = this.TypeStrategy;
				// create draw strategy
				IDrawStrategyData drawStrategyData = edge as IDrawStrategyData;
				IDrawEntity _drawEntity = drawStrategy.BuildDrawElement(drawStrategyData);
				if(_drawEntity != null) {
					_drawEntity.DataElement = edge;
					drawEntityList.Add(_drawEntity);
				}
			}
		}
		// isDrawEdge
		bool IsDrawEdge(RegionStrategyTypes regionStrategy) {
			return false;
		}

		// initialize properties accorging to setup
		private void InitializePropertiesAccToSetup() {
			// Both flags are reset before the lookups, so a region removed from the highlight or
			// selection list loses that state on the next preparation.
			isHighLighted = false;
			// Membership is tested with DataElement, i.e. the region seen as an IModelItem.
			if(smpSetup.ViewSettings.HighlitedMembers.Contains(DataElement)) {
				isHighLighted = true;
			}
			IsSelected = false;
			if(smpSetup.ViewSettings.SelectedMembers.Contains(DataElement)) {
				IsSelected = true;
			}
		}
		#endregion
	}
}
