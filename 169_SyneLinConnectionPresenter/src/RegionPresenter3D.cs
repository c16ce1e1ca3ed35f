/*
 * Feeds a 3D region to the drawing layer as region strategy data, drawn as a solid or as an
 * outline depending on the setup's DrawSolids flag. PrepareDrawEntity marks the presenter
 * selected, takes the region strategy for TypeStrategy from StrategyFactory and passes this object
 * in as the data. Color, Thickness, LCS, DataElement and DrawCustomLabels are plain settable
 * properties that the constructor leaves at their defaults, so callers assign them.
 * PrepareAssociatedDrawEntities can add edge entities for the outline and the openings, each built
 * from one segment.
 */
using System;
using CI.Presenter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using System.Collections.Generic;
using System.Windows.Media;
using CI.Presenter.Segment;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;

namespace SyneLin.ConnectionPresenter
{
	internal class RegionPresenter3D : IPresenter, IRegionDrawStrategyData
	{
		private IConnectionPresenterSetup connectionPresentSetup;
		private bool IsHighLighted = false;

		internal RegionPresenter3D(IConnectionPresenterSetup connectionPresentSetup, IRegion3D region)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			Region = region;
		}

		#region Implementing Interface
		public IModelItem DataElement { get; set; }

		public Color Color { get; set; }

		/// <summary>
		/// Evaluated on every read, so a change to DrawSolids in the setup changes the strategy for
		/// the next build without a new presenter.
		/// </summary>
		public Enum TypeStrategy { get { return RegionStrategy(); } }

		#endregion

		#region IStrategyData
		public string FontFamilyName { get { return "Tahoma"; } }

		public float FontSize { get { return 8.25f; } }

		public string Label { get { return String.Empty; } }

		public bool FillLabelBackGround { get { return true; } }

		public Color LabelColor { get { return Color.FromArgb(255, 0, 0, 0); } }

		public Color LabelBackgroundColor { get { return Color.FromArgb(255, 125, 125, 125); } }

		private Enum RegionStrategy()
		{
			if (connectionPresentSetup.DrawSolids)
				return RegionStrategyTypes.RegionSolidStrategy;
			else
				return PolylineStrategyTypes.Standard;
		}

		public int UniqueID
		{
			get { return GetHashCode(); }
		}

		public bool IsSelected { get; private set; }

		#endregion

		public IRegion3D Region { get; set; }

		public double OffsetX { get { return 0d; } }

		public double OffsetY { get { return 0d; } }

		public double OffsetZ { get { return 0d; } }

		public double ScaleXYZ { get { return 1d; } }

		public bool DrawNodeLabels { get { return false; } }

		public int NodesCount { get { return 0; } }

		public string GetNodeLabel(int nodeIndex) { return String.Empty; }
		
		public IPoint3D GetNode(int nodeIndex) { return null; }
		
		public Alignment Alignment { get { return Alignment.Middle; } }

		public double Thickness { get; set; }

		public Vector3D? Normal { get { return null; } }

		public double InplaneOffset { get { return 0d; } }

		public IList<IMatrix44> LCS { get; set; }

		public double AxisLength { get { return 0.1; } }

		/// <summary>
		/// Each axis is drawn only while DataElement is in the setup's selection and DrawLCS is on.
		/// The constructor does not set DataElement, so these flags depend on what the caller
		/// assigned.
		/// </summary>
		public bool DrawLCSAxisX { get { return connectionPresentSetup.SelectedItems.Contains(DataElement) && connectionPresentSetup.DrawLCS; } }

		public bool DrawLCSAxisY { get { return connectionPresentSetup.SelectedItems.Contains(DataElement) && connectionPresentSetup.DrawLCS; } }

		public bool DrawLCSAxisZ { get { return connectionPresentSetup.SelectedItems.Contains(DataElement) && connectionPresentSetup.DrawLCS; } }

		public Color LCSAxisXColor { get { return Colors.Red; } }

		public Color LCSAxisYColor { get { return Colors.Green; } }

		public Color LCSAxisZColor { get { return Colors.Blue; } }

		public bool DrawCustomLabels { get; set; }

		public IList<ElementLabel> CustomLabels
		{
			get
			{
				// Gives a new empty list when custom labels are enabled and null when they are
				// not.
				return DrawCustomLabels ? new List<ElementLabel>() : null;
			}
		}

		private SupportVM Support { get; set; }

		public IDrawEntity PrepareDrawEntity()
		{
			InitializePropertiesAccToSetup();
            IDrawStrategy regionStrategy = StrategyFactory.GetRegionStrategy(TypeStrategy);

			return (regionStrategy != null) ? regionStrategy.BuildDrawElement(this) : null;
		}

		/// <summary>
		/// Returns null when there is no Support. Otherwise it returns a list that stays empty
		/// unless IsDrawEdge allows edges; when allowed, it holds one entity per segment of the
		/// outline, followed by those of each opening.
		/// </summary>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			if(Support == null)
			{
				return null;
			}
			IRegion3D region = Region;
			IList<IDrawEntity> drawEntities = new List<IDrawEntity>();
			if (IsDrawEdge(((RegionStrategyTypes)TypeStrategy)))
			{
				AddEdge(region.Outline, drawEntities);
				foreach (var itemOpening in region.Openings)
					AddEdge(itemOpening, drawEntities);
			}

			return drawEntities;
		}

		/// <summary>
		/// Each segment becomes an Edge tied to Support, drawn in this region's color at thickness
		/// 1, or 2 when highlighted, with the region's strategy type. Segments the strategy cannot
		/// build into an entity are skipped, and each kept entity gets its edge as DataElement.
		/// </summary>
		private void AddEdge(IPolyLine3D outline, IList<IDrawEntity> drawEntityList)
		{
			IDrawStrategy edgeStrategy = StrategyFactory.GetSegmentStrategy(GALVENO.GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy.Standard);
			foreach (ISegment3D segment in outline.Segments)
			{
				Edge edge = new Edge(segment, Support as IModelItem);
				edge.Color = this.Color;
				edge.LineThickness = 1;
				if (IsHighLighted)
				{
					edge.LineThickness = 2;
				}

				edge.TypeStrategy = TypeStrategy;
				IDrawStrategyData edgeData = edge;

				IDrawEntity drawEntity = edgeStrategy.BuildDrawElement(edgeData);
				if (drawEntity != null)
				{
					drawEntity.DataElement = edge;
					drawEntityList.Add(drawEntity);
				}
			}
		}

		private bool IsDrawEdge(RegionStrategyTypes regionStrategy)
		{
			return false;
		}

		private void InitializePropertiesAccToSetup()
		{
			IsHighLighted = false;
			// Selection here is not looked up in the setup; each build marks the region selected.
			IsSelected = true;
		}
	}

}
