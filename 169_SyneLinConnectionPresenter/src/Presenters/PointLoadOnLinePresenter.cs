/*
 * Draws a point load that sits on a polyline as force and moment arrows along X, Y and Z. The
 * arrow values come straight from the PointLoad components. MatrixLCS places the origin at the
 * load's relative position on its polyline. For loads in GCS, the axes are the identity; otherwise
 * they are the polyline LCS. The offsets add the Ey and Ez eccentricities. Arrow size depends on
 * the setup's main element size and its maximum point load. PrepareDrawEntity hands this object to
 * the point strategy from StrategyFactory.
 */
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.PresentationStrategy;
using GALVENO.StructModel.Loading;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.ConnectionPresenter.Presenters
{
    class PointLoadOnLinePresenter : IPresenter, IPointArrowsXYZDrawStrategyData
    {
        private PointLoadOnLineVM loadInPoint;
        private IConnectionPresenterSetup connectionPresentSetup;
        /// <summary>
        /// Force and moment converters are created by default and can be swapped through
        /// ForceUnitConverter and MomentUnitConverter.
        /// </summary>
        private System.Windows.Data.IValueConverter normalForceConverter = new ForceConverter();
        private System.Windows.Data.IValueConverter momentConverter = new BendMomentConverter();

        /// <summary>
        /// sizeFactor is fixed in the constructor, so later changes to SizeOfMainElement do not
        /// resize the arrows of this presenter.
        /// </summary>
        double sizeFactor = 1;

        internal PointLoadOnLinePresenter(IConnectionPresenterSetup connectionPresentSetup, PointLoadOnLineVM loadInPoint)
        {
            this.loadInPoint = loadInPoint;
            this.connectionPresentSetup = connectionPresentSetup;
            // The data element is the load case, not the load itself.
            DataElement = loadInPoint.LoadCase;
            // sizeFactor is one tenth of the main element size.
            this.sizeFactor = (connectionPresentSetup.SizeOfMainElement / 10);
        }

        #region IPresenter Members

        public System.Windows.Media.Color Color
        {
            get
            {
                return connectionPresentSetup.PaletteSetting.SteelLoad;
            }
        }

        public System.Windows.Media.Color ColorR => System.Windows.Media.Color.FromRgb(165, 42, 42);

        public Enum TypeStrategy
        {
            get
            {
                return GALVENO.GraphlorlaNex.Strategy.PointStrategy.PointStrategyTypes.PointArrowsXYZ;
            }
        }

        public string FontFamilyName => "Tahoma";

        public float FontSize => 8.25f;

        public string Label => string.Empty;

        public bool FillLabelBackGround => false;

        public System.Windows.Media.Color LabelColor => System.Windows.Media.Color.FromArgb(255, 0, 0, 0);

        public System.Windows.Media.Color LabelBackgroundColor => System.Windows.Media.Color.FromArgb(200, 200, 200, 200);

        public int UniqueID => this.GetHashCode();

        public bool IsSelected => false;

        #endregion

        #region IPointDrawStrategyData Members

        public bool DisplayLabel 
        {
            get { return true; }
        }

        #endregion

        #region IPointArrowsXYZData Members

        public bool ConstantSize => false;

        public double ConstantSizeValue => sizeFactor;

        public double ConeLength => 0.3;

        public double RadiusDivider => 70.0;

        public double ValueX => loadInPoint.PointLoad.Fx;

        public double ValueY => loadInPoint.PointLoad.Fy;

        public double ValueZ => loadInPoint.PointLoad.Fz;

        public double ValueRX => loadInPoint.PointLoad.Mx;

        public double ValueRY => loadInPoint.PointLoad.My;

        public double ValueRZ => loadInPoint.PointLoad.Mz;

        /// <summary>
        /// For example, sizeFactor 0.5 and a maximum point load of 1000 give 2 × 0.5 / 1000 =
        /// 0.001.
        /// </summary>
        public double ScaleXYZ => 2 * (sizeFactor / connectionPresentSetup.MaxValueForPresentation.PointLoad);

        public double OffsetX
        {
            get
            {
                // The eccentricity vector has no X part. For GCS loads it is moved out of the
                // polyline LCS into global axes. For local loads it stays local, because MatrixLCS
                // then carries the polyline LCS. OffsetY and OffsetZ repeat this calculation and
                // each returns a different component.
                Vector3D offset = new Vector3D(0, loadInPoint.PointLoad.Ey, loadInPoint.PointLoad.Ez);

                if (loadInPoint.PointLoad.Direction == LoadDirection.LD_GCS)
                    offset = loadInPoint.PolylineLCS.TransformToGCS(offset);

                return offset.DirectionX;
            }
        }

        public double OffsetY
        {
            get
            {
                Vector3D offset = new Vector3D(0, loadInPoint.PointLoad.Ey, loadInPoint.PointLoad.Ez);
                if (loadInPoint.PointLoad.Direction == LoadDirection.LD_GCS)
                    offset = loadInPoint.PolylineLCS.TransformToGCS(offset);

                return offset.DirectionY;
            }
        }

        public double OffsetZ
        {
            get
            {
                Vector3D offset = new Vector3D(0, loadInPoint.PointLoad.Ey, loadInPoint.PointLoad.Ez);
                if (loadInPoint.PointLoad.Direction == LoadDirection.LD_GCS)
                    offset = loadInPoint.PolylineLCS.TransformToGCS(offset);

                return offset.DirectionZ;
            }
        }

        public IMatrix44 MatrixLCS
        {
            get
            {
                // For a GCS load the identity matrix is used, so the arrows follow global axes.
                Matrix44 matrix = loadInPoint.PointLoad.Direction == LoadDirection.LD_GCS ?
                    new Matrix44() : new Matrix44(loadInPoint.PolylineLCS);

                // The origin is the point GeomOperation.GetPointOnPolyLine returns for the load's
                // RelativePosition on its polyline.
                IPoint3D point = GeomOperation.GetPointOnPolyLine(loadInPoint.PointLoad.GeometryPolyLine, loadInPoint.PointLoad.RelativePosition);

                ((IMatrix44)matrix).Origin = point;
                return matrix;
            }
        }

        public bool Is3DArrow => true;

        // If RelativePosition is 0 or 1, the point load is applied at the very end of the beam and the force cannot be presented from.
        // In GS, the force is always shown as presented from the originated material point, even if it is on the very end of the beam. 
        public bool InvertedPresentation
        {
            get
            {
                // Strictly inside (0.0001, 0.9999) and with a nonzero Fx, the inversion follows
                // the sign of Fx. For example, 0.5 with Fx = −3 gives false. Every other case is
                // inverted only at the start: 0 gives true, 1 gives false, and 0.00005 gives
                // false.
                if (this.loadInPoint.PointLoad.RelativePosition > 0.0001 &&
                    this.loadInPoint.PointLoad.RelativePosition < 0.9999 &&
                    Math.Abs(this.loadInPoint.PointLoad.Fx) > 1e-10)
                {
                    return this.loadInPoint.PointLoad.Fx > 0;
                }

                return this.loadInPoint.PointLoad.RelativePosition < 1e-8;
            }
        }

        public bool OppositeDirection => false;

        /// <summary>
        /// The edge thresholds are 1e-8 and 0.99999. A position of 0.99995 is therefore neither an
        /// edge force nor inside the interior range used by InvertedPresentation.
        /// </summary>
        public bool EdgeForces => this.loadInPoint.PointLoad.RelativePosition < 1e-8 || this.loadInPoint.PointLoad.RelativePosition > 0.99999;

        public bool SupportedEdgeForces => false;

        public System.Windows.Media.Color SupportedEdgeColor => System.Windows.Media.Colors.Red;

        public System.Windows.Data.IValueConverter ForceUnitConverter { get => normalForceConverter; set => normalForceConverter = value; }
        public System.Windows.Data.IValueConverter MomentUnitConverter { get => momentConverter; set => momentConverter = value; }
        public bool IsDisabled { get; set; }

        public IModelItem DataElement { get; set; }

        #endregion

        #region IBeamLocalAxisData Members

        /// <summary>
        /// Local axes are fixed unit X and Y, whatever the polyline's orientation.
        /// </summary>
        public Vector3D GetLocalX()
        {
            return new Vector3D(1, 0, 0);
        }

        public Vector3D GetLocalY()
        {
            return new Vector3D(0, 1, 0);
        }

        #endregion

        #region IPresenter Members

        public IDrawEntity PrepareDrawEntity()
        {
            IDrawStrategy drawStrategy = StrategyFactory.GetPointStrategy(TypeStrategy);
            if (drawStrategy != null)
            {
                // Returns null when the factory has no point strategy for this type.
                return drawStrategy.BuildDrawElement(this);
            }

            return null;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }
        #endregion
    }

}
