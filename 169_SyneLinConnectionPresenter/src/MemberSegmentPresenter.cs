/*
 * Presents a 1D member as an entire-beam polyline that serves the outline, complete cross-section,
 * line and LCS draw strategies. The constructor splits the member into span elements once,
 * including tapers. The polyline, rotations, eccentricities and cross sections are all read per
 * span index. PrepareDrawEntity refreshes the current-member flag from the setup's selected items
 * before the polyline strategy builds the entity, and that flag switches the cross-section colour.
 * Web openings and internal nodes report none.
 */
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using StructuralModelTools.Creator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter
{
	public class MemberSegmentPresenter : IPresenter, ICssOutlineDrawStrategyData, IPolylineDrawStrategyData, IDrawStrategyData, ICssCompleteDrawStrategyData, IInternalNodesDrawStrategyData, ILineDrawStrategyData, ILCSDrawStrategyData
	{
		private IConnectionPresenterSetup connectionPresentSetup;

		public IMember1D SegmentElement { get; set; }

		/// <summary>
		/// Filled only in the constructor; assigning SegmentElement or DataElement later does not
		/// rebuild the spans.
		/// </summary>
		private IList<ISpanElement> spanElements;

		private bool isCurrent;

		public System.Enum TypeStrategy => PolylineStrategyTypes.EntireBeam;

		public GALVENO.DataModel.IModelItem DataElement
		{
			get
			{
				return this.SegmentElement;
			}
			set
			{
				this.SegmentElement = (value as IMember1D);
			}
		}

		public bool IsSelected { get; private set; }

		public int UniqueID => this.GetHashCode();

		public double ScaleY => 1.0;

		public double ScaleZ => 1.0;

		public double OffsetBegin => 0.0;

		public double OffsetEnd => 0.0;

		public double CrossSectionThickness => 0.1;

		public int WebOpeningCount => 0;

		public Color LabelColor => System.Windows.Media.Color.FromArgb(byte.MaxValue, 0, 0, 0);

		public Color LabelBackgroundColor => System.Windows.Media.Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);

		public string FontFamilyName => "Tahoma";

		/// <summary>
		/// Scales the base size of 10 by the setup's text scale, so a scale of 1.5 gives 15.
		/// </summary>
		public float FontSize => 10f * this.connectionPresentSetup.TextSizeScale;

		public IPolyLine3D Polyline
		{
			get
			{
				// A new polyline is built on each access, with one segment per span in span order.
				IPolyLine3D iPolyLine3D = new PolyLine3D();
				foreach (ISpanElement spanElement in this.spanElements)
				{
					iPolyLine3D.Add(spanElement.LineSegment);
				}
				return iPolyLine3D;
			}
		}

		public IList<IMatrix44> LCS
		{
			get
			{
				List<IMatrix44> list = new List<IMatrix44>();
				// Produces zero or one frame: the frame at position 0 is copied and its origin
				// moved to the first polyline point.
				IMatrix44 lcsOnPosition = this.SegmentElement.GetLcsOnPosition(0.0);
				if (lcsOnPosition != null)
				{
					double num = 0.3;
					Matrix44 matrix = new Matrix44(lcsOnPosition);
					IList<IPoint3D> polylinePoints = GeomOperation.GetPolylinePoints(this.SegmentElement.Geometry);
					if (polylinePoints.Count > 0)
					{
						matrix.Origin = polylinePoints[0];
						// The origin is then shifted by the point (-0.3, 0, 0) in that frame, 0.3
						// behind the first point along local x; a member starting at (5,0,0) with
						// local x along global X gets its origin at (4.7,0,0).
						Point3D p = new Point3D(0.0 - num, 0.0, 0.0);
						matrix.Origin = matrix.TransformToGCS(p);
						list.Add(matrix);
					}
				}
				return list;
			}
		}

		public double AxisLength => 0.1;

		public bool DrawLCSAxisX => this.connectionPresentSetup.DrawBeamLCS;

		public bool DrawLCSAxisY => this.connectionPresentSetup.DrawBeamLCS;

		public bool DrawLCSAxisZ => this.connectionPresentSetup.DrawBeamLCS;

		public Color LCSAxisXColor => System.Windows.Media.Colors.Red;

		public Color LCSAxisYColor => System.Windows.Media.Colors.Green;

		public Color LCSAxisZColor => System.Windows.Media.Colors.Blue;

		public virtual Color Color => this.connectionPresentSetup.PaletteSetting.Members;

		public bool DrawNodeLabels => false;

		public int NodesCount => 0;

		public string GetNodeLabel(int nodeIndex)
		{
			return null;
		}

		public IPoint3D GetNode(int nodeIndex)
		{
			return null;
		}

		public bool FillLabelBackGround => false;

		public string Label => null;

		public LinePattern LinePattern => LinePattern.Line;

		public float LineThickness
		{
			get
			{
				// Lines are 2 thick when the beam model is drawn and 1 otherwise.
				if (!this.connectionPresentSetup.DrawBeamModel)
				{
					return 1f;
				}
				return 2f;
			}
		}

		public bool IsHighlightLine => false;

		public MemberSegmentPresenter(IConnectionPresenterSetup connectionPresentSetup, IMember1D segmentElement)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			this.SegmentElement = segmentElement;
			this.spanElements = new SpanElementCreator().GetElements(this.SegmentElement, withTapers: true);
		}

		public IDrawEntity PrepareDrawEntity()
		{
			this.InitializePropertiesAccToSetup();
			IDrawStrategy polyLineStrategy = StrategyFactory.GetPolyLineStrategy(this.TypeStrategy);
			if (polyLineStrategy != null)
			{
				return polyLineStrategy.BuildDrawElement(this);
			}
			return null;
		}

		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return new List<IDrawEntity>();
		}

		public double GetRotation(int index, bool begin)
		{
			if (!(this.DataElement is IMember1D))
			{
				return 0.0;
			}
			// An index outside the span list, or a data element that is not a member, yields zero
			// rotation; GetOffset treats both cases the same way, returning a zero vector.
			if (index > this.spanElements.Count - 1 || index < 0)
			{
				return 0.0;
			}
			return this.spanElements[index].RotationRx;
		}

		public Vector3D GetOffset(int index, bool begin)
		{
			if (!(this.DataElement is IMember1D))
			{
				return default(Vector3D);
			}
			if (index > this.spanElements.Count - 1 || index < 0)
			{
				return default(Vector3D);
			}
			ISpanElement iSpanElement = this.spanElements[index];
			// The begin flag chooses the eccentricities at the span's start; otherwise those at
			// its end are used.
			if (begin)
			{
				return new Vector3D(iSpanElement.EccentricityBeginX, iSpanElement.EccentricityBeginY, iSpanElement.EccentricityBeginZ);
			}
			return new Vector3D(iSpanElement.EccentricityEndX, iSpanElement.EccentricityEndY, iSpanElement.EccentricityEndZ);
		}

		/// <summary>
		/// The index must lie within the span list, since it is used directly without the range
		/// check that GetRotation does.
		/// </summary>
		public ICrossSection GetCrossSectionAtElement(int index, bool begin)
		{
			if (!begin)
			{
				return this.spanElements[index].CrossSectionEnd;
			}
			return this.spanElements[index].CrossSectionBegin;
		}

		public bool IsTaperedElement(int index)
		{
			// The comparison is by reference because the operands are interfaces, so two distinct
			// but equal cross-section objects count as tapered.
			return this.spanElements[index].CrossSectionBegin != this.spanElements[index].CrossSectionEnd;
		}

		public virtual Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent)
		{
			// The concrete colour overrides the member colour, and the current colour overrides
			// both.
			Color color = this.connectionPresentSetup.PaletteSetting.Members;
			if (crossSectionComponent.Material is IMatConcrete)
			{
				color = this.connectionPresentSetup.PaletteSetting.Concrete;
			}
			if (this.isCurrent)
			{
				color = this.connectionPresentSetup.PaletteSetting.Current;
			}
			if (this.connectionPresentSetup.PaletteSetting.TransparencySetting == SyneLin.WsBase.SharedSettings.Transparency.TransparentGray)
			{
				// Color is a struct, so lowering alpha changes only this copy; the alpha is capped
				// at 45, so an opaque 255 becomes 45 while 30 stays 30.
				color.A = Math.Min(color.A, Convert.ToByte(45));
			}
			return color;
		}

		public void ReadWebOpeningsOnBeam()
		{
		}

		public WebOpeningShape GetWebOpeningShape(int index)
		{
			return WebOpeningShape.Rectangle;
		}

		public IPointOnLine GetWebOpeningXPosition(int index)
		{
			return null;
		}

		public double GetWebOpeningExcentricityZ(int index)
		{
			return 0.0;
		}

		public double GetWebOpeningWidth(int index)
		{
			return 0.0;
		}

		public double GetWebOpeningHeight(int index)
		{
			return 0.0;
		}

		public double GetWebOpeningRadius(int index)
		{
			return 0.0;
		}

		private void InitializePropertiesAccToSetup()
		{
			this.IsSelected = false;
			// The member counts as current when it is selected itself or belongs to a selected
			// design member in a sub-structure; IsSelected is always reset to false here.
			this.isCurrent = (this.connectionPresentSetup.SelectedItems.Contains(this.SegmentElement) || this.connectionPresentSetup.SelectedItems.Any((object item) => item is IDesignMemberInSubStructure designMemberInSubStructure && designMemberInSubStructure.DesignMember.Members.Contains(this.SegmentElement)));
		}
	}
}
