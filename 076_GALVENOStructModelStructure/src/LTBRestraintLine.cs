using System;
using System.Collections.Generic;

using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Common.UnitConverters;


namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Info. about user input restraints of LTB line segment(s)
    /// </summary>
    public class LTBRestraintLine : LTBRestraintBase, ILTBRestraintLine
    {
        /// <summary>
        /// Base path of beam for LTB check
        /// </summary>
        private IPolyLine3D basePolyLine = null;

        /// <summary>
        ///  Start position (relative or absolute) along the path
        /// </summary>
        private IPointOnLine beginPoint = null;

        /// <summary>
        ///  End position (relative or absolute) along the path
        /// </summary>
        private IPointOnLine endPoint = null;

        /// <summary>
        /// Spacing (m)
        /// </summary>
        private double spacing;

        public LTBRestraintLine()
        {
            this.InitializeDefaultValue();
            this.SubscribeGeometryEvents();
        }
        public LTBRestraintLine(ILTBRestraintLine ltbRestraintline) : base(ltbRestraintline)
        {
            // Geometry and points are copied only when the source is an LTBRestraintLine; for any
            // other ILTBRestraintLine they stay null.
            if (ltbRestraintline is LTBRestraintLine original)
            {
                this.basePolyLine = original.basePolyLine == null ? null : new PolyLine3D(original.basePolyLine);
                // Update creates the begin and end points on the copied polyline, and it must run
                // before the positions below are written into them.
                this.Update();
                if (this.beginPoint != null && this.endPoint != null && ltbRestraintline.BeginPoint != null && ltbRestraintline.EndPoint != null)
                {
                    this.beginPoint.IsFromStart = ltbRestraintline.BeginPoint.IsFromStart;
                    this.beginPoint.IsRelative = ltbRestraintline.BeginPoint.IsRelative;
                    this.beginPoint.Position = ltbRestraintline.BeginPoint.Position;
                    this.endPoint.IsFromStart = ltbRestraintline.EndPoint.IsFromStart;
                    this.endPoint.IsRelative = ltbRestraintline.EndPoint.IsRelative;
                    this.endPoint.Position = ltbRestraintline.EndPoint.Position;
                }
                // The spacing of the source is copied after the defaults are set.
                this.InitializeDefaultValue();
                this.spacing = original.spacing;
                this.SubscribeGeometryEvents();
            }
        }
        /// <summary>
        /// <para> Gets and sets position of begin of line segment</para>
        /// <para> Relative balue 0 to 1, corresponds with start and end of <see cref="GALVENO.StructModel.Structure.ILTBRestraintLine.BasePolyLine" />  </para>
        /// <para> Absolute value corresponds to its curve length</para>
        /// <para> e.g.: begin.Position = 0.2 when IsRelative is true means that its begin position at 20% of BasePolyLine's curve length</para>
        /// <para> e.g.: begin.Position = 0.2 when IsRelative is false means that its begin position is 0.2 meter from start of BasePolyLine's curve length</para>
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public IPointOnLine BeginPoint
        {
            get
            {
                return this.beginPoint;
            }
        }

        /// <summary>
        /// <para> Gets and sets position of end of line segment</para>
        /// <para> Relative balue 0 to 1, corresponds with start and end of <see cref="GALVENO.StructModel.Structure.ILTBRestraintLine.BasePolyLine"/>  </para>
        /// <para> Absolute value corresponds to its curve length</para>
        /// <para> e.g.: end.Position = 0.6 when IsRelative == true means that its end position at 60% of BasePolyLine's curve length</para>
        /// <para> e.g.: end.Position = 0.6 when IsRelative == false means that its end position is 0.6 meter from start of BasePolyLine's curve length</para>
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public IPointOnLine EndPoint
        {
            get
            {
                return this.endPoint;
            }
        }

        /// <summary>
        /// Gets and sets spacing
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public double Spacing
        {
            get
            {
                return this.spacing;
            }
            set
            {
                if (this.spacing != value)
                {
                    this.spacing = value;
                    this.OnPropertyChanged(nameof(this.Spacing));
                }
            }
        }

        /// <summary>
        /// Gets and sets base path
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public ElementBase Geometry
        {
            get
            {
                return this.basePolyLine as ElementBase;
            }
            set
            {
                // A value that is not a polyline is ignored and the current geometry is kept.
                if (!(value is IPolyLine3D))
                {
                    return;
                }

                this.basePolyLine = value as IPolyLine3D;
                this.Update();
                this.SubscribeGeometryEvents();
            }
        }

        private void Update()
        {
            // Begin and end points are created only for a polyline that has points; otherwise they
            // stay null.
            if (basePolyLine != null && basePolyLine.Count > 0)
            {
                if (beginPoint != null)
                {
                    beginPoint.PolyLine = basePolyLine;
                }
                else
                {
                    // A new begin point is placed at position 0, while a new end point is made
                    // with extra flags so that it counts from the other end.
                    beginPoint = new PointOnLine(basePolyLine, 0);
                }

                if (endPoint != null)
                {
                    endPoint.PolyLine = basePolyLine;
                }
                else
                {
                    endPoint = new PointOnLine(basePolyLine, 0, true, false);
                }
            }
        }

        public override List<string> PrepareProperty()
        {
            List<string> propertiesToShow = new List<string>();
            propertiesToShow.AddRange(base.PrepareProperty());
            if (this.restraintType == LTBRestraintType.Equallyspaced) { propertiesToShow.Add(nameof(this.Spacing)); }
            return propertiesToShow;
        }
        /// <summary>
        /// A memberwise clone shares the polyline and both points with the source, so editing the
        /// copy's geometry also edits the original.
        /// </summary>
        public override object GetShallowCopy()
        {
            return this.MemberwiseClone();
        }

        #region private methods

        private void SubscribeGeometryEvents()
        {
            if (this.basePolyLine != null)
            {
                GALVENO.DataModel.PropertyChangedEventManager.AddListener(this.basePolyLine, this);
            }
        }

        private void GeometryChanged(object sender)
        {
            this.NotifyAllChanges();
        }

        /// <summary>
        /// Any PropertyChangedEventManager event, coming from the listened geometry, reports every
        /// property of this restraint as changed.
        /// </summary>
        protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
        {
            base.ReceiveWeakEventTo(managerType, sender, e);
            if (managerType == typeof(PropertyChangedEventManager))
            {
                this.GeometryChanged(sender);
                return true;
            }
            return false;
        }

        private void InitializeDefaultValue()
        {
            this.spacing = 0.2;
        }
        #endregion
    }
}
