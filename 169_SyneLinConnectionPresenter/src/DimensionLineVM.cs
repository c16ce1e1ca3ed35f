/*
 * View models for dimension lines. The abstract base holds drawing sizes, a unit converter and a
 * culture. The linear variant is built from polylines, and the angular variant from a centre, a
 * start point, an angle and a normal. Each subclass constructor runs the base defaults first and
 * then sets its own converter. The geometry of both variants is fixed at construction except the
 * linear lines and collision points, which stay settable.
 */
using System;
using System.Collections.Generic;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using System.Windows.Data;
using GALVENO.Common.UnitConverters;
using System.Threading;
using System.Globalization;

namespace SyneLin.ConnectionPresenter
{
    /// <summary>
    /// Angular dimension; its value is formatted through AngleConverter.
    /// </summary>
    public class DimLineAngularVM: DimLineVM
    {
        /// <summary>
        /// The angle is taken in radians. The centre, begin point and normal are stored as given
        /// and cannot be changed later.
        /// </summary>
        public DimLineAngularVM(IPoint3D centerPoint, IPoint3D beginPoint, double angleRad, Vector3D normalVector): base()
        {
            this.CenterPoint = centerPoint;
            this.BeginPoint = beginPoint;
            Angle = angleRad;
            this.NormalVector = normalVector;
            UnitConverter = new AngleConverter();
        }

        public IPoint3D CenterPoint
        {
            get;
            private set;
        }

        public IPoint3D BeginPoint
        {
            get;
            private set;
        }

        public double Angle
        {get;private set;}

        public Vector3D NormalVector
        {
            get;private set;
        }
    }

    /// <summary>
    /// Linear dimension built from a list of polylines, each given as a list of points; its value
    /// is formatted through PLConverter.
    /// </summary>
    public class DimLineLinearVM: DimLineVM
    {
        public DimLineLinearVM(IList<IList<IPoint3D>> dimLine) : base()
        {
            DimensionGeometry = dimLine;
            UnitConverter = new PLConverter();
        }

        /// <summary>
        /// Always DimPolyStrategy, whatever the geometry.
        /// </summary>
        public PolylineStrategyTypes TypeStrategy
        {
            get
            {
                return PolylineStrategyTypes.DimPolyStrategy;
            }
        }

        public IList<IList<IPoint3D>> DimensionGeometry
        {
            get;
            set;
        }

        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public IList<IPoint3D> CollisionPoints
        {
            get;
            set;
        }

        /// <summary>
        /// When true, vector of the dimension line is reflected (mirrored) on the other side of normal vector.
        /// Default value is false
        /// </summary>
        public bool OppositeSide
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Shared base that gives every dimension the same default sizes and the culture of the
    /// creating thread.
    /// </summary>
    public abstract class DimLineVM: IModelItem
    {        
        /// <summary>
        /// Defaults: TextHeight -0.010, ArrowSize 0.010, ExtensionLineOffset 0.015 and
        /// DimensionPosition 0.080. Callers can override any of them after construction.
        /// </summary>
        protected DimLineVM()
        {
            TextHeight = -0.010;
            ArrowSize = 0.010;
            ExtensionLineOffset = 0.015;

            DimensionPosition = 0.080;

            // Captured once here, so an instance created on another thread carries that thread's
            // culture.
            Culture = Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Local coordinate system of target plate
        /// </summary>
        public IMatrix44 LCS
        {
            get;
            set;
        }

        public double TextHeight
        {
            get;
            set;
        }

        public double DimensionPosition
        {
            get;
            set;
        }

        public double ExtensionLineOffset
        {
            get;
            set;
        }

        public double ArrowSize
        {
            get;
            set;
        }

        public IValueConverter UnitConverter
        {
            get;
            set;
        }

        public string ConverterParameter
        {
            get;
            set;
        }

        public CultureInfo Culture
        {
            get;
            set;
        }


        #region IModelItem implementation

        public System.Guid ContainerID
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public int Id
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string Name
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public void Modify()
        {
            throw new NotImplementedException();
        }

        public void NotifyAllChanges()
        {
            throw new NotImplementedException();
        }

        public int CompareTo(object obj)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
