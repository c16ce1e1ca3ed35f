namespace GALVENO.Geometry3D
{
    using GALVENO.DataModel;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Represent point on line
    /// </summary>
    public class PointOnLine : ElementBase, IPointOnLine
    {
        IPolyLine3D polyLine;
        double position;
        bool isRelative;
        bool isFromStart;
        double x;
        double y;
        double z;

        /// <summary>
        /// Initializes a new instance of the PointOnLine class.
        /// </summary>
        public PointOnLine()
            : base()
        {
            Name = "PointOnLine";
            Intialize();
            // The polyline is empty and UpdatePointOnLine is not called, so the coordinates stay
            // at zero.
            this.polyLine = new PolyLine3D();
            SubscribeEventsFromPolyline();
        }

        /// <summary>
        /// Initializes a new instance of the PointOnLine class.
        /// </summary>
        /// <param name="polyLine">Pointer to polyline</param>
        /// <param name="position">Position</param>
        public PointOnLine(IPolyLine3D polyLine, double position)
            : base()
        {
            Name = "PointOnLine";
            // The flags must be set before UpdatePointOnLine reads them: the position is relative
            // and measured from the start.
            Intialize();
            this.polyLine = polyLine;
            this.position = position;
            UpdatePointOnLine();
            SubscribeEventsFromPolyline();
        }

        /// <summary>
        /// Initializes a new instance of the PointOnLine class.
        /// </summary>
        /// <param name="polyLine">Pointer to polyline</param>
        /// <param name="position">Position</param>
        /// <param name="isRelative">Indicates whether the position is relative</param>
        /// <param name="isFromStart">Indicates whether the distance is measure from the start or from the end</param>
        public PointOnLine(IPolyLine3D polyLine, double position, bool isRelative, bool isFromStart)
            : base()
        {
            Name = "PointOnLine";
            // Both flags are given here, so Intialize is not needed; they are set before
            // UpdatePointOnLine runs.
            this.isRelative = isRelative;
            this.isFromStart = isFromStart;
            this.polyLine = polyLine;
            this.position = position;
            UpdatePointOnLine();
            SubscribeEventsFromPolyline();
        }

        /// <summary>
        /// Initializes a new instance of the PointOnLine class.
        /// </summary>
        /// <param name="pointOnLine">Pointer to an existing point on line</param>
        public PointOnLine(IPointOnLine pointOnLine)
            : base()
        {
            Name = (pointOnLine as ElementBase).Name;
            polyLine = new PolyLine3D(pointOnLine.PolyLine);
            position = pointOnLine.Position;
            isRelative = pointOnLine.IsRelative;
            isFromStart = pointOnLine.IsFromStart;
            UpdatePointOnLine();
            SubscribeEventsFromPolyline();
        }

        /// <summary>
        /// Gets or sets the position
        /// </summary>
        public double Position
        {
            get
            {
                return position;
            }

            set
            {
                // Setting Position moves the coordinates. The reverse direction goes through the
                // X, Y and Z setters.
                position = value;
                UpdatePointOnLine();
            }
        }

        /// <summary>
        /// Distance from the start whatever IsFromStart says. Example: length 10, relative 0.3 from
        /// the end gives 3 from the end, returned as 7.
        /// </summary>
        public double AbsolutePositionFromStart
        {
            get
            {
                var absolutePosition = GetAbsolutePosition();
                if (IsFromStart)
                {
                    return absolutePosition;
                }

                return GeomOperation.GetLength(polyLine) - absolutePosition;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the position is relative
        /// </summary>
        public bool IsRelative
        {
            get
            {
                return isRelative;
            }

            set
            {
                isRelative = value;
                UpdatePointOnLine();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the distance is measure from the start or from the end
        /// </summary>
        public bool IsFromStart
        {
            get
            {
                return isFromStart;
            }

            set
            {
                isFromStart = value;
                UpdatePointOnLine();
            }
        }

        /// <summary>
        /// Gets or sets a pointer to polyline
        /// </summary>
        public IPolyLine3D PolyLine
        {
            get
            {
                return polyLine;
            }

            set
            {
                if (polyLine != value)
                {
                    // Unsubscribe from the old polyline before the swap and subscribe to the new
                    // one after it. Modify runs only when the reference actually changes.
                    UnsubscribeEventsFromPolyline();
                    polyLine = value;
                    UpdatePointOnLine();
                    SubscribeEventsFromPolyline();
                    Modify();
                }
            }
        }

        /// <summary>
        /// Example: relative 0.3 measured from the end gives 0.7 from the start.
        /// </summary>
        public double RelativePositionFromStart
        {
            get
            {
                if (IsFromStart)
                {
                    return GetRelativePosition();
                }
                else
                {
                    return 1.0 - GetRelativePosition();
                }
            }
        }

        /// <summary>
        /// Gets or sets coordinate X of this point
        /// </summary>
        public double X
        {
            get
            {
                return x;
            }

            set
            {
                // The position follows only if the new point lies on the polyline; otherwise the
                // coordinates change and the position stays.
                x = value;
                UpdateRelativePosition();
            }
        }

        /// <summary>
        /// Gets or sets coordinate Y of this point
        /// </summary>
        public double Y
        {
            get
            {
                return y;
            }

            set
            {
                y = value;
                UpdateRelativePosition();
            }
        }

        /// <summary>
        /// Gets or sets coordinate Z of this point
        /// </summary>
        public double Z
        {
            get
            {
                return z;
            }

            set
            {
                z = value;
                UpdateRelativePosition();
            }
        }

        // after deserializatin is neccessary subscribe all event listeners again
        public override void OnLoad()
        {
            base.OnLoad();
            SubscribeEventsFromPolyline();
        }

        /// <summary>
        /// Gets an absolute position
        /// </summary>
        /// <returns>the absolute position of this pointOnLine</returns>
        public double GetAbsolutePosition()
        {
            // Example: relative 0.25 on a polyline of length 8 gives 2. The distance is measured
            // from whichever end IsFromStart selects.
            double absolutePosition = 0;
            if (IsRelative)
            {
                double length = GeomOperation.GetLength(polyLine);
                absolutePosition = position * length;
            }
            else
            {
                absolutePosition = position;
            }

            return absolutePosition;
        }

        protected void SubscribeEventsFromPolyline()
        {
        }

        protected void UnsubscribeEventsFromPolyline()
        {
        }

        /// <summary>
        /// Handles a change of the polyline
        /// </summary>
        /// <param name="sender">Pointer the polyline</param>
        void OnPolyLineChanged(object sender)
        {
            UpdatePointOnLine();
            NotifyAllChanges();
        }

        /// <summary>
        /// Receives a weak event
        /// </summary>
        /// <param name="managerType">Manager type</param>
        /// <param name="sender">Event sender</param>
        /// <param name="e">event arguments</param>
        /// <returns>true if handled</returns>
        protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
        {
            base.ReceiveWeakEventTo(managerType, sender, e);
            // Any PropertyChanged weak event is treated as a change of the polyline. The base
            // handler runs first.
            if (managerType == typeof(GALVENO.DataModel.PropertyChangedEventManager))
            {
                OnPolyLineChanged(sender);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Computes the coordinates of this point from its position on the polyline.
        /// </summary>
        void UpdatePointOnLine()
        {
            // set the coordinates from existing polyline
            var point = GetPointOnLine();
            // Without a polyline there is no point, and the previous coordinates are kept.
            if (point != null)
            {
                this.x = point.X;
                this.y = point.Y;
                this.z = point.Z;
            }
        }

        /// <summary>
        /// Calculate realtive position from coordinates
        /// </summary>
        void UpdateRelativePosition()
        {
            if (polyLine == null)
            {
                return;
            }

            // the relative is calculated only when coordinates are one point on Line
            var pnt = new Point3D(this.x, this.y, this.z);
            // Point-on and relative-position checks use a fixed tolerance of 0.0001.
            var isPointOn = GeomOperation.IsPointOn(this.polyLine, pnt, 0.0001, 0.0001, false);
            if (isPointOn == IntersectionResults.OnBorderCurve || isPointOn == IntersectionResults.OnBorderNode)
            {
                double relative = 0;
                // If no relative position is found, the stored position is left unchanged.
                if (GeomOperation.GetRelativePosition(this.polyLine, pnt, ref relative, 0.0001))
                {
                    if (!this.isFromStart)
                    {
                        relative = 1.0 - relative;
                    }

                    if (this.isRelative)
                    {
                        this.position = relative;
                    }
                    else
                    {
                        double length = GeomOperation.GetLength(this.polyLine);
                        this.position = length * relative;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the point on a line.
        /// </summary>
        /// <returns>The point.</returns>
        IPoint3D GetPointOnLine()
        {
            if (this.polyLine == null)
            {
                return null;
            }

            double relative = this.position;
            if (!this.isRelative)
            {
                double length = GeomOperation.GetLength(this.polyLine);
                // A polyline shorter than 1e-9 maps every absolute position to the start, avoiding
                // division by zero.
                if (length.IsZero(1E-09))
                {
                    relative = 0;
                }
                else
                {
                    relative = this.position / length;
                }
            }

            if (!this.isFromStart)
            {
                // Measured from the end: absolute 3 on length 10 gives 0.3, which becomes 0.7 from
                // the start.
                relative = System.Math.Abs(1.0 - relative);
            }

            return GeomOperation.GetPointOnPolyLine(this.polyLine, relative);
        }

        void Intialize()
        {
            isRelative = true;
            isFromStart = true;
        }

        double GetRelativePosition()
        {
            if (IsRelative)
            {
                return position;
            }
            else
            {
                double abs = GeomOperation.GetLength(polyLine);
                // A zero-length polyline gives 0, matching GetPointOnLine.
                if (abs.IsZero(1E-09))
                {
                    return 0;
                }

                return position / abs;
            }
        }
    }
}
