/*
 * Draws a clash between plates and welds as a half-transparent shape. The constructor keeps the
 * IPlateWeldClash and copies its Clash into a settable property, which DataElement reads and
 * writes. TypeStrategy picks a 3D region strategy for clashes of intersected parts and a closed
 * polyline strategy for every other clash type. PrepareDrawEntity first marks the presenter
 * selected and then lets the factory strategy read this object's properties.
 */
using System;
using System.Collections.Generic;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.PresentationStrategy;
using GALVENO.DataModel;
using SyneLin.Connections.Model;



namespace SyneLin.ConnectionPresenter.Presenters
{
    /// <summary>
    /// Draws clash
    /// </summary>
    public class PlateWeldClashPresenter : IPresenter, ICompleteDrawStrategyData
    {
        private IConnectionPresenterSetup connectionPresentSetup;

        public PlateWeldClashPresenter(IConnectionPresenterSetup connectionPresentSetup, IPlateWeldClash plateWeldClash)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            this.PlateWeldClash = plateWeldClash;
            // Clash can later be replaced through DataElement, while PlateWeldClash keeps the
            // object passed in here. TypeStrategy therefore still follows the original ClashType
            // even after such a replacement.
            Clash = plateWeldClash.Clash;
        }
        #region IPresenter Members

        public IClash Clash { get; set; }

        public IPlateWeldClash PlateWeldClash { get; }

        public IModelItem DataElement
        {
            get { return Clash as IModelItem; }
            // Assigning a value that is not an IClash sets Clash to null, because the as cast
            // yields null.
            set { Clash = value as IClash; }
        }
        #endregion

        #region ISolidDrawStrategyData Members

        public virtual System.Windows.Media.Color Color
        {
            get 
            {
                // Color is a struct, so setting A below changes only this local copy and leaves
                // the palette's SteelSupport value unchanged. Alpha 128 is about half opacity.
                var color = connectionPresentSetup.PaletteSetting.SteelSupport;
                color.A = 128;
                return color;
            }
        }

        #endregion 

        #region IRegionDrawStrategyData Members

        public Enum TypeStrategy
        {
            get
            {
                if (PlateWeldClash.ClashType == ClashType.IntersectedParts)
                {
                    return GALVENO.GraphlorlaNex.Strategy.RegionStrategy.RegionStrategyTypes.Region3D;
                }
                else
                {
                    return GALVENO.GraphlorlaNex.Strategy.PolylineStrategy.PolylineStrategyTypes.ClosedPolyline;
                }
            }
        }

        public string FontFamilyName => "Tahoma";

        public float FontSize => 8.25f;

        public string Label => string.Empty;

        public bool FillLabelBackGround => true;

        public int UniqueID => this.GetHashCode();

        /// <summary>
        /// The setter is private; the only assignment sets it to true.
        /// </summary>
        public bool IsSelected { get; private set; }

        #endregion

        #region IPolylineDrawStrategyData Members

        public Alignment Alignment => Alignment.LeftBottom;

        public double Thickness
        {
            get
            {
                return Clash.Thickness;
            }
        }

        public Vector3D? Normal => null;

        public IRegion3D Region => Clash.Geometry;

        public double OffsetX => 0.0;

        public double OffsetY => 0.0;

        public double OffsetZ => 0.0;

        public double ScaleXYZ => 1.0;

        /// <summary>
        /// Label and label background use the clash color, including its alpha of 128.
        /// </summary>
        public System.Windows.Media.Color LabelColor => Color;

        public System.Windows.Media.Color LabelBackgroundColor => Color;

        public bool DrawNodeLabels => false;

        public int NodesCount => 0;

        #endregion

        #region IPresenter Members

        public IDrawEntity PrepareDrawEntity()
        {
            // IsSelected is set to true before every build, so the clash is always drawn as
            // selected.
            InitializePropertiesAccToSetup();

            IDrawStrategy drawStrategy = StrategyFactory.GetRegionStrategy(TypeStrategy);
            if (drawStrategy != null)
            {
                var drawEntity = drawStrategy.BuildDrawElement(this);
                // Only the entity as a whole is marked selectable; its sub-entities are left as
                // the strategy built them.
                drawEntity.EntitySelectable = true;
                return drawEntity;
            }
            return null;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        #endregion
        private void InitializePropertiesAccToSetup()
        {
            this.IsSelected = true;
        }

        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }

        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }
    }
}
