/*
 * Draws the part of a design member covered by a checked member zone as a polyline with
 * cross-sections, coloured by the zone's unity check. The constructor finds the member that holds
 * the zone start, splits it into span elements and keeps only the parts that overlap the zone. It
 * trims the first and last of these and interpolates their cross-sections. The drawing strategy
 * picked by TypeStrategy then reads the kept spans back through the draw-data interfaces: the
 * polyline, per-span rotation, offset and cross-section, and the local coordinate system. The
 * remaining interface members return fixed values.
 */
namespace SyneLin.ResultsConnectionPresenter
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Media;

	using GALVENO;
	using GALVENO.GraphlorlaNex;
	using GALVENO.GraphlorlaNex.Strategy;
	using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
	using GALVENO.Geometry3D;
	using GALVENO.StructModel.Libraries.CrossSection;
	using GALVENO.StructModel.Structure;
	using GALVENO.PresentationStrategy;
	using CI.Presenter;

	using SyneLin.ConnectionPresenter;
	using SyneLin.ConnectionPresenter.Structure;
	using SyneLin.Connections.Model;

	internal class MemberZoneCheckPresenter : IPresenter, ICssOutlineDrawStrategyData, IPolylineDrawStrategyData, IDrawStrategyData, ICssCompleteDrawStrategyData, IInternalNodesDrawStrategyData, ILineDrawStrategyData, ILCSDrawStrategyData
    {
        #region Fields
        private CheckResultVM myCheckResult = null;
        private IConnectionPresenterSetup myConnectionPresentSetup = null;
        private GALVENO.Results.Presenter.IResultsData myResultsData = null;
        private MemberZoneVM zone = null;
        private IMember1D zoneMember = null;
        /// <summary>
        /// Spans of the zone in order along the member. Only the constructor fills this list, and
        /// the draw-data members read it by index; it stays empty if no element overlaps the zone.
        /// </summary>
        private IList<ISpanElement> zoneElements = new List<ISpanElement>();
        #endregion Fields
        #region Constructors
        public MemberZoneCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, GALVENO.Results.Presenter.IResultsData resultsData, CheckResultVM checkResult)
        {
           myCheckResult = checkResult;
           myConnectionPresentSetup = connectionPresentSetup;
           myResultsData = resultsData;
           // The subject must be a MemberZoneVM, since zone.DesignMember is read next without a
           // null check.
           zone = myCheckResult.Subject as MemberZoneVM;

           // find member segments which are in the zone
           GALVENO.Services.Common.DesignMemberWrapper designMember = new GALVENO.Services.Common.DesignMemberWrapper(zone.DesignMember);
           double zoneRelpos_Begin, zonePos_Begin;
           double zoneRelpos_End, zonePos_End;

           // Returns the member that holds the zone start and, through the out values, the zone
           // start as a relative position and as a length position. The second call does the same
           // for the zone end.
           zoneMember = designMember.GetMember1D(zone.StartRelPos, true, false, out zoneRelpos_Begin, out zonePos_Begin);
           IMember1D EndMember = designMember.GetMember1D(zone.EndRelPos, true, true, out zoneRelpos_End, out zonePos_End) as IMember1D;

           // Absolute position of the member's start along the design member. The tests below add
           // it to zonePos_Begin and zonePos_End, which puts those values on the same scale as the
           // element positions; the code therefore treats them as measured from the member start.
           double startAbsPos = designMember.GetPosition(zoneMember.Geometry.Segments.First().StartPoint, false);
           StructuralModelTools.Creator.SpanElementCreator creator = new StructuralModelTools.Creator.SpanElementCreator();

           // Splits zoneMember into span elements. The loop expects them in order along the
           // member, because it trims the first overlapping one and stops at the one holding the
           // zone end.
           IList<ISpanElement> elements = creator.GetElements(zoneMember, true);

           // True until the element holding the zone start has been handled.
           bool first = true;
           foreach (ISpanElement element in elements)
           {
                var elementLength = element.LineSegment.GetLength();
                var elementStartAbsPos = designMember.GetPosition(element.LineSegment.StartPoint, false);
                var elementEndAbsPos = designMember.GetPosition(element.LineSegment.EndPoint, false);

                // Every element that overlaps the zone passes this test. The first one holds the
                // zone start; later ones reach the middle and end branches.
                if (zonePos_Begin + startAbsPos < elementEndAbsPos && zonePos_End + startAbsPos > elementStartAbsPos)
                {
                    // The zone starts and ends inside this one element. One span is cut from zone
                    // start to zone end, and the constructor returns.
                    if (zonePos_End + startAbsPos <= elementEndAbsPos && first)
                    {
                        // the zone oneself
                        var newElementPosBeginOfZone = (zonePos_Begin + startAbsPos - elementStartAbsPos) / elementLength;
                        // Cross-section at the zone start, interpolated at its fraction of the
                        // element length. An element from 2.0 to 4.0 with the zone starting at 2.5
                        // gives (2.5 - 2.0) / 2.0 = 0.25. Without an end cross-section the element
                        // is prismatic, so its begin cross-section is used.
                        var newElementCrossBeginOfZone = element.CrossSectionEnd == null ? element.CrossSectionBegin : CrossSectionInterpolation.InterpolateCrossSection(element.CrossSectionBegin, element.CrossSectionEnd, false, newElementPosBeginOfZone);

                        var newElementPosEndOfZone = (zonePos_End + startAbsPos - elementStartAbsPos) / elementLength;
                        var newElementCrossEndOfZone = element.CrossSectionEnd == null ? element.CrossSectionBegin : CrossSectionInterpolation.InterpolateCrossSection(element.CrossSectionBegin, element.CrossSectionEnd, false, newElementPosEndOfZone);

                        // The trimmed span keeps the element Id and takes the zone's relative
                        // start and end positions.
                        StructuralModelTools.Creator.SpanGenerated newSpanGeneratedBeginOfZone = new StructuralModelTools.Creator.SpanGenerated()
                        {
                            Id = element.Id,
                            StartPosition = zoneRelpos_Begin,
                            EndPosition = zoneRelpos_End,
                            StartCrossSection = newElementCrossBeginOfZone, 
                            EndCrossSection = newElementCrossEndOfZone
                        };


                        SpanElement newElementBeginOfZone = (SpanElement)creator.CreateSpanElement(zoneMember, newSpanGeneratedBeginOfZone);

                        zoneElements.Add(newElementBeginOfZone); 
                        // Leaves the constructor, so no later element is examined.
                        return;
                    }
                    else if (first)
                    {
                        // we have already found the beggining of the zone
                        var oldElementPos = (zonePos_Begin + startAbsPos - elementStartAbsPos) / elementLength;
                        // The zone starts here but runs past the element end. The span is cut from
                        // the zone start to the element end and keeps the element's own end
                        // cross-section.
                        var oldElementCross = element.CrossSectionEnd == null ? element.CrossSectionBegin : CrossSectionInterpolation.InterpolateCrossSection(element.CrossSectionBegin, element.CrossSectionEnd, false, oldElementPos);

                        // The end position is relative to the member. With the member starting at
                        // 1.0, a member length of 4.0 and the element ending at 3.0, it is (3.0 -
                        // 1.0) / 4.0 = 0.5.
                        StructuralModelTools.Creator.SpanGenerated newSpanGeneratedOldElement = new StructuralModelTools.Creator.SpanGenerated()
                        {
                            Id = element.Id,
                            StartPosition = zoneRelpos_Begin,
                            EndPosition = (elementEndAbsPos - startAbsPos) / zoneMember.Geometry.GetLength(),
                            StartCrossSection = oldElementCross,
                            EndCrossSection = element.CrossSectionEnd
                        };

                        SpanElement newElementFirst = (SpanElement)creator.CreateSpanElement(zoneMember, newSpanGeneratedOldElement);
                        zoneElements.Add(newElementFirst);
                        // Later overlapping elements go to the untrimmed middle branch or to the
                        // end branch.
                        first = false;
                    }
                    else if(zonePos_End + startAbsPos >= elementEndAbsPos) 
                    {
                        // this is not the first element in this zone
                        zoneElements.Add(element);
                    } 
                    else if (zonePos_End + startAbsPos <= elementEndAbsPos)
                    {
                        // we have found the end of the zone
                        var newElementPos = (zonePos_End + startAbsPos - elementStartAbsPos) / elementLength;
                        // Reached only when the zone ends before this element's end, because the
                        // branch above takes elements that end at or before the zone end and adds
                        // them untrimmed. The cross-section is interpolated at the zone end's
                        // fraction of the element, as for the zone start.
                        var newElementCross = element.CrossSectionEnd == null ? element.CrossSectionBegin : CrossSectionInterpolation.InterpolateCrossSection(element.CrossSectionBegin, element.CrossSectionEnd, false, newElementPos);


                        // Span from the element start, made relative to the member in the same way
                        // as the end position of the first-element branch, to the zone end.
                        StructuralModelTools.Creator.SpanGenerated newSpanGenerated = new StructuralModelTools.Creator.SpanGenerated()
                        {
                            Id = element.Id,
                            StartPosition = (elementStartAbsPos - startAbsPos) / zoneMember.Geometry.GetLength(),
                            EndPosition = zoneRelpos_End,
                            StartCrossSection = element.CrossSectionBegin,
                            EndCrossSection = newElementCross
                        };

                        SpanElement newElement = (SpanElement)creator.CreateSpanElement(zoneMember, newSpanGenerated);
                        zoneElements.Add(newElement); 

                        // Elements past the zone end are not examined.
                        break; // leave the for loop
                    }
                }
            }
        }
        #endregion Constructors
        #region Properties
        /// <summary>
        /// Returns the zone. The setter stores null for any item that is not a MemberZoneVM, and
        /// the spans built by the constructor are not rebuilt.
        /// </summary>
        public GALVENO.DataModel.IModelItem DataElement
        {
            get
            {
                return zone;
            }
            set
            {
                zone = value as MemberZoneVM;
            }
        }

        public System.Windows.Media.Color Color
        {
            get
            {
                System.Windows.Media.Color result;
                var epsilon = 1e-6;
                // Same ladder as for member segments, but each comparison is given a tolerance of
                // 1e-6.
                if (myCheckResult.UC.IsGreater(1.0, epsilon))
                    result = System.Windows.Media.Brushes.Red.Color;
                else if (myCheckResult.UC.IsGreaterOrEqual(myResultsData.WarnCheckLevel, epsilon))
                    result = System.Windows.Media.Brushes.Orange.Color;
                else if (myCheckResult.UC.IsGreaterOrEqual(myResultsData.OptimalCheckLevel, epsilon))
                    result = System.Windows.Media.Brushes.Green.Color;
                else
                    result = System.Windows.Media.Brushes.LightGray.Color;

                // Keeps the zone translucent, with alpha at most 45.
                result.A = System.Math.Min(result.A,(byte)45);
                return result;
            }
        }
        #endregion
        #region Methods
        public System.Windows.Media.Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent)
        {
            return this.Color;
        }
        /// <summary>
        /// Resets the selection, then lets the polyline strategy chosen by TypeStrategy build the
        /// entity from this object's draw data. Returns null when the factory has no strategy for
        /// that type.
        /// </summary>
        public IDrawEntity PrepareDrawEntity()
        {
            InitializePropertiesAccToSetup();

            IDrawStrategy drawStrategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);
            if (drawStrategy != null)
                return drawStrategy.BuildDrawElement(this);

            return null;
        }

        /// <summary>
        /// No associated entities, so ResultsModelPresenter3D adds nothing beyond the main entity
        /// for a zone.
        /// </summary>
        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return new List<IDrawEntity>();
        }
        #endregion
        #region ICssOutlineDrawStrategyData Members
        public System.Enum TypeStrategy
        {
            get { return PolylineStrategyTypes.TYPE_STRATEGY_DRAW_POLYLINE_CSS; }
        }
        #endregion

        #region IPolylineDrawStrategyData Members

        /// <summary>
        /// The index counts spans in zoneElements. An index outside that range, or a zone without a
        /// design member, gives 0 rather than failing.
        /// </summary>
        public double GetRotation(int index, bool begin)
        {
            if (zone.DesignMember == null)
                return 0;
            if (index > (zoneElements.Count - 1) || index < 0)
                return 0;
            
            return zoneElements[index].RotationRx;
        }

        /// <summary>
        /// Same guards as GetRotation. The offset is the span's begin or end eccentricity, chosen
        /// by begin.
        /// </summary>
        public Vector3D GetOffset(int index, bool begin)
        {
            if (zone.DesignMember == null)
                return new Vector3D();
            if (index > (zoneElements.Count - 1) || index < 0)
                return new Vector3D();
            ISpanElement element = zoneElements[index];

            if (begin)
                return new Vector3D(element.EccentricityBeginX, element.EccentricityBeginY, element.EccentricityBeginZ);
            return new Vector3D(element.EccentricityEndX, element.EccentricityEndY, element.EccentricityEndZ);
        }
        public double ScaleY { get { return 1;} }
        public double ScaleZ { get { return 1; } }
        public double OffsetBegin { get { return 0; } }
        public double OffsetEnd { get { return 0; } }

        /// <summary>
        /// Built afresh on each read by chaining each span's line segment in order; with no spans
        /// the polyline is empty.
        /// </summary>
        public IPolyLine3D Polyline
        {
            get
            {
                IPolyLine3D line = new PolyLine3D();
                foreach (ISpanElement span in zoneElements)
                {
                    line.Add(span.LineSegment);
                }
                return line;
            }
        }
        #endregion

        #region IDrawStrategyData Members

        /// <summary>
        /// Taken from this presenter's hash code, so it identifies the presenter object rather than
        /// the zone.
        /// </summary>
        public int UniqueID
        {
            get
            {
                return GetHashCode();
            }
        }

        public System.Windows.Media.Color LabelColor
        {
            get { return System.Windows.Media.Color.FromArgb(255, 0, 0, 0); }
        }

        public System.Windows.Media.Color LabelBackgroundColor
        {
            get { return System.Windows.Media.Color.FromArgb(255, 255, 255, 255); }
        }

        public bool IsSelected { get; private set; }

        public string FontFamilyName
        {
            get { return "Tahoma"; }
        }

        public float FontSize
        {
            // Base size of 10 scaled by the setup; a scale of 1.5 gives 15.
            get { return 10 * myConnectionPresentSetup.TextSizeScale; }
        }

        public string Label
        {
            get
            {
                return null;
            }
        }

        public bool FillLabelBackGround
        {
            get { return false; }
        }

        #endregion
        #region ILCSDrawStrategyData Members
        /// <summary>
        /// Holds at most one matrix: the member's local system at position 0, moved to the first
        /// polyline point and then 0.3 back along its local x axis. The axes therefore sit just
        /// before the member start. The list is empty if there is no local system or no points.
        /// </summary>
        public IList<IMatrix44> LCS
        {
            get
            {
                List<IMatrix44> matrixList = new List<IMatrix44>();

                IMatrix44 matrix = zoneMember.GetLcsOnPosition(0);

                if (matrix != null)
                {
                    double lengthAx = 0.3;
                    Matrix44 mat = new Matrix44(matrix);
                    IList<IPoint3D> pts = zoneMember.Geometry.GetPolylinePoints();
                    if (pts.Count > 0)
                    {
                        mat.Origin = pts[0];
                        IPoint3D offset = new Point3D(-lengthAx, 0, 0);
                        mat.Origin = mat.TransformToGCS(offset);
                        matrixList.Add(mat);
                    }
                }
                return matrixList;
            }
        }

        public double AxisLength
        {
            get
            {
                return 0.1;
            }
        }

        /// <summary>
        /// All three axes follow the same DrawBeamLCS switch.
        /// </summary>
        public bool DrawLCSAxisX
        {
            get { return myConnectionPresentSetup.DrawBeamLCS; }
        }

        public bool DrawLCSAxisY
        {
            get { return myConnectionPresentSetup.DrawBeamLCS; }
        }

        public bool DrawLCSAxisZ
        {
            get { return myConnectionPresentSetup.DrawBeamLCS; }
        }

        public System.Windows.Media.Color LCSAxisXColor
        {
            get { return System.Windows.Media.Colors.Red; }
        }

        public System.Windows.Media.Color LCSAxisYColor
        {
            get { return System.Windows.Media.Colors.Green; }
        }

        public System.Windows.Media.Color LCSAxisZColor
        {
            get { return System.Windows.Media.Colors.Blue; }
        }

        #endregion
        #region IDrawStrategyData Members


        /// <summary>
        /// No range check here, so index must be a valid position in zoneElements.
        /// </summary>
        public ICrossSection GetCrossSectionAtElement(int index, bool begin)
        {
            if (begin == false)
                return zoneElements[index].CrossSectionEnd;
            else
                return zoneElements[index].CrossSectionBegin;
        }

        /// <summary>
        /// Compares the two cross-section references, so two different objects count as tapered
        /// even if they describe the same shape.
        /// </summary>
        public bool IsTaperedElement(int index)
        {
            return (zoneElements[index].CrossSectionBegin != zoneElements[index].CrossSectionEnd);
        }

        public double CrossSectionThickness
        {
            get { return 0.1; }
        }

        #endregion
        #region IInternalNodesDrawStrategyData Members
        /// <summary>
        /// No web openings or internal nodes are reported, so the opening getters below only return
        /// defaults.
        /// </summary>
        public int WebOpeningCount
        {
            get { return 0; }
        }

        public bool DrawNodeLabels { get { return false; } }

        public int NodesCount
        {
            get { return 0; }
        }

        public string GetNodeLabel(int nodeIndex)
        {
            return null;
        }

        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }

        #endregion

        #region IPolylineDrawStrategyData Members

        public void ReadWebOpeningsOnBeam()
        {
        }


        #endregion
        #region ICssDrawStrategyData Members

        public WebOpeningShape GetWebOpeningShape(int index)
        {
            return WebOpeningShape.TYPE_IDEALIZATION_ELLIPSE;
        }

        public IPointOnLine GetWebOpeningXPosition(int index)
        {
            return null;
        }

        public double GetWebOpeningExcentricityZ(int index)
        {
            return 0;
        }


        public double GetWebOpeningWidth(int index)
        {
            return 0;
        }

        public double GetWebOpeningHeight(int index)
        {
            return 0;
        }

        public double GetWebOpeningRadius(int index)
        {
            return 0;
        }

        #endregion
        #region ILineDrawStrategyData Members

        public LinePattern LinePattern
        {
            get
            {
                return LinePattern.X_LINE_END_LINE_CONT_LONGARROW;
            }
        }

        public float LineThickness
        {
            get
            {
                // Line is thicker when the beam model is drawn.
                if (myConnectionPresentSetup.DrawBeamModel)
                    return 2;
                return 1;
            }
        }

        public bool IsHighlightLine
        {
            get { return false; }
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Called first in PrepareDrawEntity, so every built entity starts unselected.
        /// </summary>
        private void InitializePropertiesAccToSetup()
        {
            IsSelected = false;
        }
        #endregion
    }
}
