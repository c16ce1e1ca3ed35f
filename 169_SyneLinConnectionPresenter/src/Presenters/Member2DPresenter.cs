/*
 * Draws a 2D member made of several 2D elements, one region per element, through the region
 * iteration in RegionsPresenterBase. RegionCount and CurrentRegionIndex choose the element whose
 * outline, thickness and Z eccentricity the region, offset and LCS members report. The setup
 * chooses between a Region build and a Block build. The Block build also adds polyline strokes for
 * every element's outline and openings, feeding each polyline through the shared Polyline
 * property. Selection in the setup marks the member as current, which switches its palette colour.
 */
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using CI.Presenter.Region;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using CIPresenter = CI.Presenter;

namespace SyneLin.ConnectionPresenter.Presenters
{
    public class Member2DPresenter : RegionsPresenterBase, IPresenter, ILCSDrawStrategyData, ILineDrawStrategyData, IInternalNodesDrawStrategyData, ISolidDrawStrategyData, ICompleteDrawStrategyData
    {
        private readonly IMember2D member;
        private readonly IStructMemberPresenterSetup setup;

        private bool current;
        private bool drawLCS;

        public Member2DPresenter(IMember2D member, IStructMemberPresenterSetup setup)
        {
            this.member = member;

            this.setup = setup;
            // Read once from the setup. The Block path of PrepareDrawEntity turns it off, and
            // nothing in this class turns it back on.
            this.drawLCS = this.setup.DrawBeamLCS;
        }

        #region ICompleteDrawStrategyData

        protected override int RegionCount => member.Elements2D.Count;

        /// <summary>
        /// Every per-region member below needs CurrentRegionIndex to lie within Elements2D.
        /// </summary>
        private IElement2D CurrentElement => member.Elements2D[this.CurrentRegionIndex];

        public GALVENO.GraphlorlaNex.Alignment Alignment
        {
            get
            {
                return GALVENO.GraphlorlaNex.Alignment.Center;
            }
        }

        #endregion

        #region ILCSDrawStrategyData

        public double AxisLength
        {
            get
            {
                return 1.0; // <-- default value
            }
        }

        public Color Color
        {
            get
            {
                // A current member uses the palette's Current colour and any other member the
                // Members colour, both passed through PresentersHelper.SetAccToSetup.
                return PresentersHelper.SetAccToSetup(
                        this.current
                          ? this.setup.PaletteSetting.Current
                          : this.setup.PaletteSetting.Members, this.setup);
            }
        }

        public IModelItem DataElement
        {
            get => this.member;
            set => throw new NotImplementedException();
        }

        public bool DrawLCSAxisX
        {
            get => this.drawLCS;
        }

        public bool DrawLCSAxisY
        {
            get => this.drawLCS;
        }

        public bool DrawLCSAxisZ
        {
            get => this.drawLCS;
        }

        public bool DrawNodeLabels
        {
            get
            {
                return false;
            }
        }

        public bool FillLabelBackGround => true;

        public string FontFamilyName => "Tahoma";

        public float FontSize => 10.0F;

        public double InplaneOffset
        {
            get
            {
                return 0.0;
            }
        }

        public bool IsHighlightLine => false;

        public bool IsSelected
        {
            get;
            private set;
        }

        /// <summary>
        /// Labels only the first region, so a member with several elements is named once. A null
        /// setup or a false DrawMemberLabel gives null.
        /// </summary>
        public string Label => (this.setup?.DrawMemberLabel ?? false) && this.CurrentRegionIndex == 0 ? ((IModelItem)this.member).Name : null;

        public Color LabelBackgroundColor => PresentersHelper.LabelBackgroundColor;

        public Color LabelColor => PresentersHelper.LabelColor;

        #endregion

        #region ILocalCoordinateSystem

        public IList<IMatrix44> LCS
        {
            get
            {
                // A null member yields an empty array; otherwise one entry, which is null when
                // there is no current region.
                if (this.member == null)
                {
                    return new IMatrix44[0];
                }

                return new[] { this.Region != null ? GeomOperation.MatrixRegion(this.Region) : null };
            }
        }

        public Color LCSAxisXColor => PresentersHelper.LCSAxisXColor;

        public Color LCSAxisYColor => PresentersHelper.LCSAxisYColor;

        public Color LCSAxisZColor => PresentersHelper.LCSAxisZColor;
        #endregion

        #region IInternalNodesDrawStrategyData

        public LinePattern LinePattern
        {
            get
            {
                return LinePattern.Solid;
            }
        }

        public float LineThickness
        {
            get
            {
                return 1.0F;
            }
        }

        public int NodesCount
        {
            get
            {
                return 0;
            }
        }

        public double OffsetBegin
        {
            get
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Node i is the end point of the i-th outline segment of the current region; ElementAt
        /// throws for an index past the segment count.
        /// </summary>
        public IPoint3D GetNode(int nodeIndex)
        {
            return this.Region.Outline.Segments.ElementAt(nodeIndex).EndPoint;
        }

        /// <summary>
        /// Label order: the point's name if set, an empty string for a negative Id, otherwise "N "
        /// plus the Id, so Id 7 gives "N 7".
        /// </summary>
        public string GetNodeLabel(int nodeIndex)
        {
            var dataElement = this.Region.Outline.Segments.ElementAt(nodeIndex).EndPoint as IModelItem;
            if (!string.IsNullOrEmpty(dataElement.Name))
            {
                return dataElement.Name;
            }

            if (dataElement.Id < 0)
            {
                return string.Empty;
            }

            return "N " + dataElement.Id;
        }

        public double OffsetEnd
        {
            get
            {
                return 0.0;
            }
        }

        public double OffsetX { get => 0.0; }

        public double OffsetY
        {
            get
            {
                return 0.0;
            }
        }

        public double OffsetZ
        {
            get
            {
                // The Z offset follows the current element's eccentricity, so each region can be
                // shifted by its own amount.
                return CurrentElement.EccentricityZ;
            }
        }

        #endregion

        #region IPolylineDrawStrategyData

        /// <summary>
        /// Shared slot that PrepareDrawEntity writes before each polyline build; afterwards it
        /// holds the last polyline drawn.
        /// </summary>
        public IPolyLine3D Polyline { get; set; }

        public IRegion3D Region => CurrentElement.GeometricRegion;

        public double ScaleXYZ
        {
            get
            {
                return 1.0;
            }
        }

        public double ScaleY => 1.0;

        public double ScaleZ => 1.0;

        public double Thickness => CurrentElement.Thickness;

        public Vector3D? Normal => null;

        public Vector3D GetOffset(int index, bool begin)
        {
            return default(Vector3D);
        }

        public double GetRotation(int index, bool begin)
        {
            return 0.0;
        }

        #endregion

        #region IPresenter

        public Enum TypeStrategy
        {
            get
            {
                return GetStrategyType();
            }
        }

        public int UniqueID
        {
            get
            {
                return this.GetHashCode();
            }
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        public IDrawEntity PrepareDrawEntity()
        {
            // Updates current before any build, so Color reflects the present selection.
            InitializePropertiesAccToSetup();

            if (this.GetStrategyType() == RegionStrategyTypes.Block)
            {
                var rs = StrategyFactory.GetRegionStrategy(this.GetStrategyType());
                var re = this.BuildRegions(rs, this);

                // Regions are built while drawLCS still holds the setup value. Clearing it
                // afterwards hides LCS axes for the stroke builds below and for every later build
                // of this instance.
                this.drawLCS = false;

                IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(PolylineStrategyTypes.Polyline);

                // Collects each element's outer outline followed by its openings. Each polyline is
                // stored in Polyline before BuildDrawElement, which receives this object, and the
                // resulting strokes are appended to the region entity.
                foreach (var pl in this.member.Elements2D.SelectMany(e => e.GeometricRegion.Outline.AsArray().Concat(e.GeometricRegion.Openings)).ToArray())
                {
                    this.Polyline = pl;
                    var strokes = strategy.BuildDrawElement(this);
                    re.AddEntities(strokes.Entities);
                }

                return re;
            }
            else if (this.GetStrategyType() == RegionStrategyTypes.Region)
            {
                var rs = StrategyFactory.GetRegionStrategy(this.GetStrategyType());

                return this.BuildRegions(rs, this);
            }

            throw new NotImplementedException();
        }

        private RegionStrategyTypes GetStrategyType()
        {
            // Parsed as (setup?.DrawBeamModel ?? false) ? Region : Block, so a null setup or a
            // false flag selects Block.
            return this.setup?.DrawBeamModel ?? false ? RegionStrategyTypes.Region : RegionStrategyTypes.Block;
        }

        #endregion

        /// <summary>
        /// IsSelected is always cleared; selection shows through current and Color instead.
        /// </summary>
        private void InitializePropertiesAccToSetup()
        {
            this.IsSelected = false;
            this.current = this.setup.SelectedItems.Contains(this.member);
        }

    }
}
