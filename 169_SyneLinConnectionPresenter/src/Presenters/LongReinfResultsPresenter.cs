/*
 * Presents one rebar, or a rebar group, as a 3D reinforcement assembly drawn by the
 * Reinf3DAssemblyStrategy polyline strategy. PrepareDrawEntity first refreshes the selection flag
 * from the shared setup, then passes this object to the strategy as its data. That data supplies
 * per-bar geometry with a matching diameter list, a colour, a label and the isoband colours given
 * to the constructor. The colour depends on analysis validity and selection at the moment it is
 * read. The axis and local-system members return fixed neutral values: zero offsets and rotations,
 * unit scales and hidden LCS axes.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using CIPresenter = CI.Presenter;
using SystemColor = System.Windows.Media.Color;

namespace SyneLin.ConnectionPresenter.Presenters
{
    public class LongReinfResultsPresenter : IPresenter, IResultReinforcement3DAssemblyStrategyData
    {
        #region Private

        private IConnectionPresenterSetup connectionPresentSetup;
        private IRebarSingle Rebar { get; set; }
        /// <summary>
        /// Makes AddEdge use a line thickness of 2.0 instead of 1.0.
        /// </summary>
        private bool IsHighLighted;

        /// <summary>
        /// Isoband colours from the caller, returned unchanged through MyIsobandsColors.
        /// </summary>
        private IList<SystemColor> MyColors { get; set; }


        #endregion

        #region Constructor

        public LongReinfResultsPresenter(IConnectionPresenterSetup connectionPresentSetup, IRebarSingle rebar, IList<SystemColor> colors)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            Rebar = rebar;
            MyColors = colors;
        }

        #endregion

        #region IPresenter

        /// <summary>
        /// The setter keeps only values that are IRebarSingle; any other item sets Rebar to null.
        /// </summary>
        public IModelItem DataElement
        {
            get
            {
                return Rebar as IModelItem;
            }
            set
            {
                Rebar = value as IRebarSingle;
            }
        }

        /// <summary>
        /// Checks run in priority order. A bar invalid for analysis is red even when selected, a
        /// valid selected bar gets the fixed RGB (255, 210, 0), and every other bar uses the
        /// palette reinforcement colour.
        /// </summary>
        public virtual SystemColor Color
        {
            get
            {
                if (!Rebar.IsValidForAnalysis) // <-- Not valid for analysis
                {
                    return System.Windows.Media.Brushes.Red.Color;
                }
                // <-- Selected
                else if (connectionPresentSetup.SelectedItems.Contains(DataElement))
                {
                    return System.Windows.Media.Color.FromRgb(255, 210, 0);
                }

                return connectionPresentSetup.PaletteSetting.Reinforcement;
            }
        }

        /// <summary>
        /// Virtual, so a derived presenter can send PrepareDrawEntity to another strategy.
        /// </summary>
        public virtual System.Enum TypeStrategy
        {
            get
            {
                return PolylineStrategyTypes.Reinf3DAssemblyStrategy;
            }
        }

        public string FontFamilyName => "Tahoma";

        public float FontSize => 8.25f;
        public string Label
        {
            get
            {
                return Rebar.Name;
            }
        }

        public bool FillLabelBackGround
        {
            get
            {
                return true;
            }
        }

        public SystemColor LabelColor
        {
            get
            {
                return System.Windows.Media.Color.FromArgb(255, 0, 0, 0);
            }
        }

        public SystemColor LabelBackgroundColor
        {
            get
            {
                // Alpha 150 makes the label background partly see-through; it is painted because
                // FillLabelBackGround is true.
                return System.Windows.Media.Color.FromArgb(150, 125, 125, 125);
            }
        }

        /// <summary>
        /// Chooses Block when the setup draws solids and Rectangle otherwise; the two values come
        /// from different enums, hence the System.Enum return type.
        /// </summary>
        private System.Enum RegionStrategy()
        {
            if (connectionPresentSetup.DrawSolids)
            {
                return RegionStrategyTypes.Block;
            }

            return PolylineStrategyTypes.Rectangle;
        }

        public int UniqueID
        {
            get
            {
                return GetHashCode();
            }
        }

        public bool IsSelected
        {
            get;
            private set;
        }

        #endregion

        #region ILocalCoordinateSystem

        /// <summary>
        /// Builds a new list on each read that holds the rebar's LCS, or nothing when that is null,
        /// so callers see zero or one matrix.
        /// </summary>
        public IList<GALVENO.Geometry3D.IMatrix44> LCS
        {
            get
            {
                List<IMatrix44> resList = new List<IMatrix44>();
                if (Rebar.LCS != null)
                {
                    resList.Add(Rebar.LCS);
                }
                return resList;
            }
        }

        /// <summary>
        /// The axis length has no visible effect while all three DrawLCSAxis flags are false.
        /// </summary>
        public double AxisLength
        {
            get
            {
                return 0.1;
            }
        }
        public bool DrawLCSAxisX
        {
            get
            {
                return false;
            }
        }
        public bool DrawLCSAxisY
        {
            get
            {
                return false;
            }
        }
        public bool DrawLCSAxisZ
        {
            get
            {
                return false;
            }
        }
        public SystemColor LCSAxisXColor
        {
            get
            {
                return System.Windows.Media.Colors.Red;
            }
        }
        public SystemColor LCSAxisYColor
        {
            get
            {
                return System.Windows.Media.Colors.Green;
            }
        }
        public SystemColor LCSAxisZColor
        {
            get
            {
                return System.Windows.Media.Colors.Blue;
            }
        }

        #endregion

        #region IAxisStrategyData

        public IPolyLine3D Polyline
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Every index and end gets a zero offset, and below a zero rotation, so bars sit exactly
        /// on their geometry.
        /// </summary>
        public Vector3D GetOffset(int index, bool begin)
        {
            return new Vector3D(0.0, 0.0, 0.0);
        }

        public double GetRotation(int index, bool begin)
        {
            return 0.0;
        }

        public double ScaleY
        {
            get
            {
                return 1.0;
            }
        }

        public double ScaleZ
        {
            get
            {
                return 1.0;
            }
        }

        public double OffsetBegin
        {
            get
            {
                return 0.0;
            }
        }
        public double OffsetEnd
        {
            get
            {
                return 0.0;
            }
        }

        #endregion

        #region IPresenter

        /// <summary>
        /// Refreshes selection before building, so IsSelected matches the current selection when
        /// the strategy reads this data. Returns null when no strategy is registered for the type.
        /// </summary>
        public IDrawEntity PrepareDrawEntity()
        {
            InitializePropertiesAccToSetup();

            IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);

            if (strategy != null)
            {
                return strategy.BuildDrawElement(this as IDrawStrategyData);
            }
            return null;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        /// <summary>
        /// Produces one entry per geometry item, so index i matches RebarGeometry[i], by repeating
        /// each rebar's diameter once per geometry it holds. A group with bars of 12 (two
        /// geometries) and 16 (one geometry) yields [12, 12, 16]. A rebar that is neither a group
        /// nor IRebarBase gives an empty list.
        /// </summary>
        public IList<double> DiameterList
        {
            get
            {
                List<double> diameterList = new List<double>();
                IRebarGroup rebarGroup = Rebar as IRebarGroup;

                if (rebarGroup != null)
                {
                    foreach (var rbg in rebarGroup.Rebars)
                    {
                        double diameter = rbg.Diameter;
                        for (int i = 0; i < rbg.Geometry.Count; i++)
                        {
                            diameterList.Add(diameter);
                        }
                    }
                }
                else
                {
                    if (Rebar is IRebarBase rb)
                    {
                        // The diameter comes from the single rebar and the repeat count from its
                        // IRebarBase geometry.
                        double diameter = Rebar.Diameter;
                        for (int i = 0; i < rb.Geometry.Count; i++)
                        {
                            diameterList.Add(diameter);
                        }
                    }
                }

                return diameterList;
            }
        }

        /// <summary>
        /// Flattens group geometry in the same rebar order as DiameterList, so the two lists stay
        /// aligned. A single IRebarBase returns its own geometry list, and anything else returns an
        /// empty list.
        /// </summary>
        public IList<IRebarGeometry> RebarGeometry
        {
            get
            {
                IRebarGroup rebarGroup = Rebar as IRebarGroup;
                if (rebarGroup != null)
                {
                    List<IRebarGeometry> ig = new List<IRebarGeometry>();
                    foreach (var rbg in rebarGroup.Rebars)
                    {
                        ig.AddRange(rbg.Geometry);
                    }

                    return ig;
                }
                else if (Rebar is IRebarBase rb)
                {
                    return rb.Geometry;
                }

                return new List<IRebarGeometry>();
            }
        }

        public int OpId => Rebar.OperationId;

        public bool Current => false;

        /// <summary>
        /// Any nonzero DrawnLabel setting turns labels on.
        /// </summary>
        public bool AddLabel => connectionPresentSetup.DrawnLabel != 0;

        public IPoint3D LabelPoint => null;

        public virtual IDictionary<BlockReferenceIdent, string> ReinforcementAssemblyIdents => reinforcementAssemblyIdents;

        public IList<SystemColor> MyIsobandsColors => this.MyColors;

        /// <summary>
        /// Maps block reference kinds to name keys. The map is created per instance and exposed
        /// through the virtual ReinforcementAssemblyIdents, so a subclass can supply another map.
        /// </summary>
        private IDictionary<BlockReferenceIdent, string> reinforcementAssemblyIdents = new Dictionary<BlockReferenceIdent, string>() {
            { BlockReferenceIdent.Bar, "bar" },
            { BlockReferenceIdent.BarStirrup, "barStirrup" },
            { BlockReferenceIdent.BarCurrent, "barCurrent" },
        };
        public IList<double> ResultAsDiameter => null;


        #endregion

        #region Private

        /// <summary>
        /// Builds one Edge draw entity per outline segment, using this presenter's colour and
        /// strategy type. Entities the strategy returns as null are dropped. Each kept entity gets
        /// its Edge parameters as DataElement, so it refers to the segment data rather than the
        /// rebar directly.
        /// </summary>
        private void AddEdge(IPolyLine3D outline, IList<IDrawEntity> drawEntityList)
        {
            IDrawStrategy strategy = StrategyFactory.GetSegmentStrategy(GALVENO.GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy.Edge);

            foreach (ISegment3D segment3D in outline.Segments)
            {
                CIPresenter.Segment.Edge parameters = new CIPresenter.Segment.Edge(segment3D, Rebar as IModelItem)
                {
                    Color = this.Color,
                    LineThickness = 1.0F,
                    TypeStrategy = this.TypeStrategy
                };

                // <-- Highlighted
                if (IsHighLighted)
                    parameters.LineThickness = 2.0F;

                IDrawEntity drawEntity = strategy.BuildDrawElement(parameters);
                if (drawEntity != null)
                {
                    drawEntity.DataElement = parameters;
                    drawEntityList.Add(drawEntity);
                }
            }
        }

        /// <summary>
        /// Runs before every build, so IsHighLighted is false and IsSelected follows the current selection on each call.
        /// </summary>
        private void InitializePropertiesAccToSetup()
        {
            IsHighLighted = false;
            IsSelected = connectionPresentSetup.SelectedItems.Contains(DataElement);
        }

        #endregion
    }
}
