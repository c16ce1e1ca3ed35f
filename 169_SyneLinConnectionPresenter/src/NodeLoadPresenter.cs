/*
 * Turns one point load into the data a point-arrow strategy needs to draw force and moment arrows
 * at that point. The constructor captures the load, the setup and the display flags, places the
 * local axes at the load's point and reads the reference force once. After that, each getter
 * derives its value on demand from those fields. PrepareDrawEntity picks a 2D or 3D arrow strategy
 * from Is3DArrow and hands this object to it, so the strategy reads the Value, ScaleXYZ, Color and
 * label members while building. A bit filter can zero out chosen force and moment components
 * before they reach the strategy.
 */
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using SyneLin.Connections.Model;
using SyneLin.Connections.Commands;
using SyneLin.ConnectionPresenter;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.StructModel.Loading;
using GALVENO.GraphlorlaNex;

namespace SyneLin.ConnectionPresenter
{
    /// <summary>
    /// NodeLoadPresenter
    /// </summary>
    public class NodeLoadPresenter : IPresenter, IPointArrowsXYZDrawStrategyData
    {
        /// <summary>
        /// Arrow length in model units given to a load equal to the reference maximum force. It is
        /// also the fixed size reported when arrows are drawn at constant size.
        /// </summary>
        private const double baseLength = 0.15;

        ILoadInPoint loadInPoint;
        IConnectionPresenterSetup setup;
        GALVENO.Geometry3D.IMatrix44 lcs;
        double maxForce;
        bool invertedPresentation;
        bool supportedEdgeForces;
        bool displayLabel;
        BeamSegmentEndFlags filter;
        System.Windows.Data.IValueConverter normalForceConverter;
        System.Windows.Data.IValueConverter momentConverter;
        string label;
        bool oppositeDirection;
        GALVENO.Results.Presenter.IResultsData resultsData;
        bool is3DArrow = true;

        /// <summary>
        /// NodeLoadPresenter constructor
        /// </summary>
        public NodeLoadPresenter(IConnectionPresenterSetup setup, GALVENO.Results.Presenter.IResultsData resultsData, ILoadInPoint loadInPoint, GALVENO.Geometry3D.IMatrix44 lcs, bool displayLabel,
            bool invertedPresentation, bool is3DArrows, bool supprotedEdge, BeamSegmentEndFlags filter, string label, bool oppositeDirection)
        {
            this.Is3DArrow = is3DArrows;
            this.loadInPoint = loadInPoint;
            this.setup = setup;
            // The load geometry is expected to be a Point3D; its position becomes the origin of
            // the local axes, so arrows start at the load point.
            GALVENO.Geometry3D.Point3D pt = loadInPoint.Geometry as GALVENO.Geometry3D.Point3D;
            this.lcs = lcs;
            this.lcs.Origin = pt;
            // The reference force is read once here, so later changes to the setup's maximum point
            // load do not rescale this presenter's arrows.
            this.maxForce = setup.MaxValueForPresentation.PointLoad;
            this.invertedPresentation = invertedPresentation;
            this.supportedEdgeForces = supprotedEdge;
            this.displayLabel = displayLabel;

            this.filter = filter;
            this.label = label;
            this.oppositeDirection = oppositeDirection;
            this.resultsData = resultsData;
        }
        #region Properties

        /// <summary>
        /// PointArrows colorstrategy - negative direction.
        /// </summary>
        public Color Color
        {
            get
            {
                // With no unit check assigned, the palette's load colour is used; once a check
                // value is set, the colour reflects its utilisation band instead.
                if (MaxUnitCheck != null)
                {
                    return GetColor(MaxUnitCheck.Value);
                }
                return this.setup.PaletteSetting.SteelLoad;
            }
        }
        public double? MaxUnitCheck { get; set; }

        /// <summary>
        /// Maps a unit check to a colour band, testing from the highest band down so the first
        /// matching threshold wins. Take the fixed overstress limit of 1.0, with a warning level of
        /// 0.9 and an optimal level of 0.5 from the results data. Then 1.2 gives red, 0.95 orange,
        /// 0.6 green-yellow and 0.3 dark gray.
        /// </summary>
        private Color GetColor(double unitCheck)
        {
            double checkOverStressed = 1.0;
            double warnCheckLevel = resultsData.WarnCheckLevel;
            double optimalCheckLevel = resultsData.OptimalCheckLevel;
            if (unitCheck >= checkOverStressed)
                return Brushes.Red.Color;
            if (unitCheck >= warnCheckLevel)
                return Brushes.Orange.Color;
            if (unitCheck >= optimalCheckLevel)
                return Brushes.GreenYellow.Color;
            return Brushes.DarkGray.Color;
        }
        /// <summary>
        /// PointArrows colorstrategy - positive direction
        /// </summary>
        public Color ColorR
        {
            get
            {
                return Colors.Green;
            }
        }
        /// <summary>
        /// EdgeColor colorstrategy
        /// </summary>
        public Color SupportedEdgeColor
        {
            get
            {
                return setup.PaletteSetting.SteelSupport;
            }
        }

        /// <summary>
        /// Type of strategy associated with this presenter.
        /// </summary>
        public System.Enum TypeStrategy
        {
            get
            {
                // This choice decides which point strategy the factory returns in
                // PrepareDrawEntity.
                if (!Is3DArrow)
                    return PointStrategyTypes.Arrows;
                return PointStrategyTypes.Arrows3D;
            }
        }

        public string FontFamilyName
        {
            get
            {
                return "Tahoma";
            }
        }

        public float FontSize
        {
            // Base size scaled by the setup's text scale; a scale of 2 draws the label at 16.5.
            get { return 8.25f * setup.TextSizeScale; }
        }

        public string Label
        {
            get { return label; }
        }

        public bool FillLabelBackGround
        {
            get { return true; }
        }
        public Color LabelColor
        {
            get
            {
                return Color.FromArgb(255, 0, 0, 0);
            }
        }
        public Color LabelBackgroundColor
        {
            get
            {
                return Color.FromArgb(140, 140, 140, 140);
            }
        }
        public int UniqueID
        {
            // Derived from this instance's hash code, so it identifies the presenter object rather
            // than the load it shows.
            get { return this.GetHashCode(); }
        }
        public bool IsSelected
        {
            get { return false; }
        }
        public bool DisplayLabel
        {
            get { return displayLabel; }
        }
        public bool ConstantSize
        {
            get
            {
                // ConstantSize, ConeLength and RadiusDivider all switch on whether ImpulsDataGroup
                // is 0. Group 0 gives constant-size arrows with a 0.3 cone and a radius divider of
                // 20. Any other group gives value-scaled arrows with a 0.17 cone and a divider of
                // 40.
                if (loadInPoint.ImpulsDataGroup == 0)
                    return true;

                return false;
            }
        }
        public double ConstantSizeValue
        {
            get { return baseLength; }
        }
        public double ConeLength
        {
            get
            {
                if (loadInPoint.ImpulsDataGroup == 0)
                    return 0.3;
                else
                    return 0.17;
            }
        }
        public double RadiusDivider
        {
            get
            {
                if (loadInPoint.ImpulsDataGroup == 0)
                    return 20.0;
                else
                    return 40.0;
            }
        }
        /// <summary>
        /// Each force and moment getter zeroes its component when the matching filter bit is set.
        /// Forces map one to one to BeamEnd1X, Y and Z. RY is zero when Z or W is set, and RZ when
        /// Y or W is set. For a filter of only BeamEnd1Y, the strategy receives Fx, Fz and My, with
        /// Fy, Mx and Mz as 0.
        /// </summary>
        public double ValueX
        {
            get
            {
                if ((filter & BeamSegmentEndFlags.BeamEnd1X) > 0)
                    return 0.0;
                return loadInPoint.Fx;
            }
        }
        public double ValueY
        {
            get
            {
                if ((filter & BeamSegmentEndFlags.BeamEnd1Y) > 0)
                    return 0.0;
                return loadInPoint.Fy;
            }
        }
        public double ValueZ
        {
            get
            {
                if ((filter & BeamSegmentEndFlags.BeamEnd1Z) > 0)
                    return 0.0;
                return loadInPoint.Fz;
            }
        }
        public double ValueRX
        {
            get
            {
                // Any filter bit at all suppresses Mx, while the other components test specific
                // bits.
                if (filter != BeamSegmentEndFlags.None)
                    return 0.0;
                return loadInPoint.Mx;
            }
        }
        public double ValueRY
        {
            get
            {
                if ((filter & BeamSegmentEndFlags.BeamEnd1Z) > 0 || (filter & BeamSegmentEndFlags.BeamEnd1W) > 0)
                    return 0.0;
                return loadInPoint.My;
            }
        }
        public double ValueRZ
        {
            get
            {
                if ((filter & BeamSegmentEndFlags.BeamEnd1Y) > 0 || (filter & BeamSegmentEndFlags.BeamEnd1W) > 0)
                    return 0.0;
                return loadInPoint.Mz;
            }
        }
        public double ScaleXYZ
        {
            get
            {
                // The scale is base length per unit of reference force: a maximum of 50 gives
                // 0.003, so a load of 50 draws 0.15 long. A reference at or below 0.000001 falls
                // back to the base length itself as the factor, which avoids dividing by zero or
                // by a tiny number.
                if (maxForce > 0.000001)
                    return baseLength / maxForce;
                return baseLength;
            }
        }
        public double OffsetX
        {
            get { return 0; }
        }
        public double OffsetY
        {
            get { return 0; }
        }
        public double OffsetZ
        {
            get { return 0; }
        }
        public GALVENO.Geometry3D.IMatrix44 MatrixLCS
        {
            get { return lcs; }
        }
        /// <summary>
        /// DisplaySetting 3DArrow
        /// </summary>
        public bool Is3DArrow
        {
            get
            {
                return is3DArrow;
            }
            // The constructor sets this as well; a later change takes effect on the next
            // PrepareDrawEntity, because TypeStrategy reads it each time.
            set
            {
                is3DArrow = value;
            }
        }
        public bool InvertedPresentation
        {
            get { return invertedPresentation; }
        }
        /// <summary>
        /// Label add opposite + on the beginning of label
        /// </summary>
        public bool OppositeDirection
        {
            get { return oppositeDirection; }
        }
        /// <summary>
        /// DisplaySetting Detail (green)
        /// </summary>
        public bool EdgeForces
        {
            get { return false; }
        }
        public bool SupportedEdgeForces
        {
            get { return supportedEdgeForces; }
        }

        /// <summary>
        /// Normal force unit converter
        /// </summary>
        public System.Windows.Data.IValueConverter ForceUnitConverter
        {
            // The constructor sets neither converter; both stay null until a caller assigns them.
            get { return normalForceConverter; }
            set { normalForceConverter = value; }
        }

        /// <summary>
        /// Bend moment unit converter
        /// </summary>
        public System.Windows.Data.IValueConverter MomentUnitConverter
        {
            get { return momentConverter; }
            set { momentConverter = value; }
        }

        public bool IsDisabled
        {
            get;
            set;
        }

        #endregion

        #region IPresenter

        public GALVENO.DataModel.IModelItem DataElement
        {
            get { return loadInPoint; }
            // A model item that is not an ILoadInPoint leaves the field null.
            set { loadInPoint = value as ILoadInPoint; }
        }

        /// <summary>
        /// Private typed view of the same field that DataElement exposes.
        /// </summary>
        ILoadInPoint PointLoadElement
        {
            get { return this.loadInPoint; }
            set { this.loadInPoint = value; }
        }

        #endregion

        #region IDrawStrategy

        /// <summary>
        /// Returns the fixed unit X vector; it does not read the stored local axes.
        /// </summary>
        public GALVENO.Geometry3D.Vector3D GetLocalX()
        {
            return new GALVENO.Geometry3D.Vector3D(1, 0, 0);
        }

        public GALVENO.Geometry3D.Vector3D GetLocalY()
        {
            return new GALVENO.Geometry3D.Vector3D(0, 1, 0);
        }

        #endregion

        public GALVENO.GraphlorlaNex.IDrawEntity PrepareDrawEntity()
        {
            // Returns null when the factory has no strategy for the chosen type. The explicit cast
            // selects the arrows data interface for BuildDrawElement.
            GALVENO.GraphlorlaNex.IDrawStrategy strategy = StrategyFactory.GetPointStrategy(this.TypeStrategy);
            if (strategy != null)
            {
                return strategy.BuildDrawElement((IPointArrowsXYZDrawStrategyData)this);
            }
            return null;
        }

        public IList<GALVENO.GraphlorlaNex.IDrawEntity> PrepareAssociatedDrawEntities()
        {
            // A point load has no associated entities, and null is returned rather than an empty
            // list.
            return null;
        }

    }
}
