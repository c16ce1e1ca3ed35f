/*
 * Draws a design member as one line entity per member segment, an optional name label near the
 * middle of the member's total length, and a local axis marker just before its start.
 * PrepareAssociatedDrawEntities creates a MemberSegmentPresenter for each segment and builds its
 * line through the polyline strategy. Each entity is tagged with both the design member and the
 * segment, and the segment presenter's own associated entities are appended after it. The segment
 * polylines are then measured to find the segment holding the halfway point, and the label is
 * attached to that segment's entity. The setup supplies the palette, selection, label and axis
 * flags, and selection is refreshed on each PrepareDrawEntity call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.StructModel.Structure;

namespace SyneLin.ConnectionPresenter.Presenters
{
    /// <summary>
    /// Acts as the data source for the polyline and LCS strategies, which read its properties back.
    /// </summary>
    public class DesignMemberPresenter :
    IPresenter,
    IDrawStrategyData,
    ILCSDrawStrategyData
    {
        /// <summary>
        /// Only the public constructor assigns this; Color, Label, the axis flags and the selection
        /// check all read it.
        /// </summary>
        private readonly IConnectionPresenterSetup setup;

        internal DesignMemberPresenter(GALVENO.Common.CheckMember.IDesignMember designMember)
        {
            DesignMember = designMember;
        }

        public DesignMemberPresenter(IConnectionPresenterSetup setup, IDesignMember designMember)
        {
            DesignMember = designMember;
            this.setup = setup;
        }
        /// <summary>
        /// Gets the foreground color of the prepared graphics for the member.
        /// </summary>
        public System.Windows.Media.Color Color
        {
            get
            {
                // Without a palette the color is opaque black; with one, highlighted members take
                // the Current color and others take the Members color.
                if (setup.PaletteSetting != null)
                {
                    if (this.IsHighLighted)
                    {
                        return setup.PaletteSetting.Current;
                    }

                    return setup.PaletteSetting.Members;
                }

                return System.Windows.Media.Color.FromArgb(255, 0, 0, 0);
            }
        }

        /// <inheritdoc/>
        public Enum TypeStrategy => PolylineStrategyTypes.None;

        /// <inheritdoc/>
        public string FontFamilyName => "Tahoma";

        /// <inheritdoc/>
        public float FontSize => 10.0f;

        /// <inheritdoc/>
        public string Label => setup.DrawMemberLabel == true ? DesignMember.Name : (string)null;

        /// <inheritdoc/>
        public bool FillLabelBackGround => true;

        /// <inheritdoc/>
        public Color LabelColor => PresentersHelper.LabelColor;

        /// <inheritdoc/>
        public Color LabelBackgroundColor => PresentersHelper.LabelBackgroundColor;

        #region IDrawStrategyData Members
        /// <inheritdoc/>
        public int UniqueID
        {
            // Type hash plus Id; in C#'s default unchecked context the sum wraps around on
            // overflow.
            get { return (this.DesignMember.GetType().GetHashCode() + this.DesignMember.Id); }
        }

        /// <inheritdoc/>
        public bool IsSelected
        {
            get;
            private set;
        }

        public bool IsHighLighted
        {
            get;
            private set;
        }

        /// <inheritdoc/>
        public IModelItem DataElement
        {
            get { return DesignMember; }
            // A value that is not an IDesignMember becomes null.
            set { this.DesignMember = value as IDesignMember; }
        }

        /// <inheritdoc/>
        public IList<IMatrix44> LCS
        {
            // Gives one axis frame oriented like the first 1D member's LCS at position 0, moved
            // 0.3 back along its local x from the first polyline point; if the first point is
            // (2,0,0) and local x runs along global x, the origin becomes (1.7,0,0). The list is
            // empty when there is no LCS or no points.
            get
            {
                List<IMatrix44> members = new List<IMatrix44>();
                IMatrix44 memberLcs = this.GetMemberLcs();
                if (memberLcs != null)
                {
                    double axisDistanceFromBeginPoint = 0.3; 
                    Matrix44 lcsMatrix = new Matrix44(memberLcs);
                    // A non-null memberLcs already guarantees a first IMember1D exists, so
                    // FirstOrDefault is not null here.
                    IList<IPoint3D> points = GeomOperation.GetPolylinePoints(this.DesignMember.Members.OfType<IMember1D>().FirstOrDefault().Geometry);
                    if (points.Count > 0)
                    {
                        lcsMatrix.Origin = points[0];
                        IPoint3D origin = new Point3D(-axisDistanceFromBeginPoint, 0, 0);

                        // Turns the local offset point into a global position.
                        lcsMatrix.Origin = lcsMatrix.TransformToGCS(origin);
                        members.Add(lcsMatrix);
                    }
                }

                return members;
            }
        }

        /// <inheritdoc/>
        public double AxisLength => 0.1;

        /// <inheritdoc/>
        public bool DrawLCSAxisX => this.setup.DrawBeamLCS;

        /// <inheritdoc/>
        public bool DrawLCSAxisY => this.setup.DrawBeamLCS;

        /// <inheritdoc/>
        public bool DrawLCSAxisZ => this.setup.DrawBeamLCS;

        /// <inheritdoc/>
        public Color LCSAxisXColor => Colors.Red;

        /// <inheritdoc/>
        public Color LCSAxisYColor => Colors.Green;

        /// <inheritdoc/>
        public Color LCSAxisZColor => Colors.Blue;

        #endregion

        #region Private Properties
        private GALVENO.Common.CheckMember.IDesignMember DesignMember { get; set; }
        #endregion Private Properties

        #region Private Methods
        public IDrawEntity PrepareDrawEntity()
        {
            // Refreshes IsSelected before the strategy reads this presenter.
            this.InitializePropertiesAccToSetup();

            IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(this.TypeStrategy);
            if (strategy != null)
            {
                return strategy.BuildDrawElement(this);
            }

            return null;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            List<IDrawEntity> listDrawEnts = new List<IDrawEntity>();

            // All segment lines and the label come from here; the main draw entity holds none of
            // them.
            this.PrepareDrawEntityMember(listDrawEnts);

            return listDrawEnts;
        }

        /// <summary>
        /// Resets IsSelected on every call, so it only reflects the current selection.
        /// </summary>
        private void InitializePropertiesAccToSetup()
        {
            this.IsSelected = false;

            if (this.setup.SelectedItems.Contains(this.DataElement))
            {
                this.IsSelected = true;
            }
        }

        private PolylineStrategyTypes GetPolylineStrategy()
        {
            return PolylineStrategyTypes.LinePolylineStrategy;
        }

        /// <summary>
        /// Keeps memberSegments and elementPolylines in step, so the same index points to a
        /// segment's entity and its polyline; segments without an entity are left out of both.
        /// </summary>
        private void PrepareDrawEntityMember(List<IDrawEntity> listDrawEnts)
        {
            List<IPolyLine3D> elementPolylines = new List<IPolyLine3D>();
            IList<IDrawEntity> memberSegments = new List<IDrawEntity>();
            for (int i = 0; i < this.DesignMember.Members.Count; i++)
            {
                // The cast gives null for a member that is not an IMember1D.
                IPresenter ielementPresenter = new MemberSegmentPresenter(setup, this.DesignMember.Members[i] as IMember1D);
                IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(this.GetPolylineStrategy());
                IDrawEntity drawEnt = null;
                if (strategy != null)
                {
                    drawEnt = strategy.BuildDrawElement(ielementPresenter as IDrawStrategyData);
                }

                if (drawEnt != null)
                {
                    // Ties the entity to both the design member and the segment.
                    drawEnt.DataElement = new List<IModelItem>() { DesignMember, DesignMember.Members[i] };

                    listDrawEnts.Add(drawEnt);
                    var additionalEntities = ielementPresenter.PrepareAssociatedDrawEntities();
                    if (additionalEntities != null && additionalEntities.Count > 0)
                    {
                        listDrawEnts.AddRange(additionalEntities);
                    }

                    memberSegments.Add(drawEnt);
                    elementPolylines.Add(((ielementPresenter as MemberSegmentPresenter).Polyline));
                }


            }

            string memberLabel = this.Label;

            // A label is placed only when there is label text and at least one segment was drawn.
            if (!string.IsNullOrEmpty(memberLabel) && elementPolylines.Count > 0)
            {
                // find length of whole member
                double totalLength = 0.0;
                List<double> segLengths = new List<double>();
                for (int i = 0; i < elementPolylines.Count; i++)
                {
                    var length = GeomOperation.GetLength(elementPolylines[i]);
                    segLengths.Add(length);
                    totalLength += length;
                }

                // Looks for the segment that holds the halfway point. For lengths 3 and 6 (half
                // 4.5), segment 0 ends at 3 and segment 1 spans 3 to 9, so halfIndex is 1. If
                // nothing matches, for example when the total length is zero, halfIndex stays 0.
                double halfTotalLength = totalLength / 2;
                double localTotalLength = 0.0;
                int halfIndex = 0;
                for (int i = 0; i < segLengths.Count; i++)
                {
                    if (GALVENO.Extension.IsLesser(localTotalLength, halfTotalLength, 1e-10) && GALVENO.Extension.IsGreater(localTotalLength + segLengths[i], halfTotalLength, 1e-10))
                    {
                        halfIndex = i;
                        break;
                    }
                    else if (GALVENO.Extension.IsEqual(localTotalLength + segLengths[i], halfTotalLength, 1e-10))
                    {
                        // When a segment ends exactly at the midpoint, the next segment is chosen,
                        // capped at the last one. Lengths 2, 3 and 5 (half 5) give index 2, and
                        // lengths 4 and 4 give index 1.
                        halfIndex = Math.Min(i + 1, segLengths.Count - 1);
                        break;
                    }

                    localTotalLength += segLengths[i];
                }
                
                // The label sits at parameter 0.6 along the chosen segment's polyline.
                IPoint3D labelPosition = GeomOperation.GetPointOnPolyLine(elementPolylines[halfIndex], 0.6);
                string fontFamilyName = this.FontFamilyName;
                float fontSize = this.FontSize;
                System.Windows.Media.Color color = this.LabelColor;
                ILabel memberNameLabel = GALVENO.EyeshotAdapter.GraphlorlaNexFactory.CreateLabel(labelPosition, memberLabel, fontFamilyName, fontSize, color);
                if (memberNameLabel == null)
                {
                    // If the factory gives no label, the segments are still drawn, just unlabeled.
                    return;
                }

                memberNameLabel.Fill = this.FillLabelBackGround;
                memberNameLabel.FillColor = this.LabelBackgroundColor;

                // The label is attached to the segment entity chosen above, not to a separate
                // entity.
                memberSegments[halfIndex].Labels.Add(memberNameLabel);
            }
        }

        #endregion Private Methods

        private IMatrix44 GetMemberLcs()
        {
            // Returns null when the design member has no 1D member.
            return this.DesignMember.Members.OfType<IMember1D>().FirstOrDefault()?.GetLcsOnPosition(0);
        }
    }
}
