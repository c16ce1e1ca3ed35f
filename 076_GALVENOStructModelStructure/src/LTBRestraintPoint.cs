/*
 * Describes an LTB restraint at a point on a polyline, which can be repeated along the member.
 * IsRepeated drives the base RestraintType (Equallyspaced or NoRestrained) and gates writes to
 * RepeatN. When IsDistributed is set, Distance is recomputed from the polyline length. Setting
 * Point or Geometry registers this object as a weak property-changed listener on the point. Any
 * such event then raises NotifyAllChanges.
 */
using System;
using System.Linq;
using GALVENO.Common.UnitConverters;

using GALVENO.Geometry3D;
using GALVENO.DataModel;

using GALVENO.ProjectData;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Info. about user input LTB restraint point 
    /// </summary>
    public class LTBRestraintPoint : LTBRestraintBase, ILTBRestraintPoint
    {
        #region Attributes

        /// <summary>
        /// Begin point (relative or absolute)
        /// </summary>
        private IPointOnLine point = null;

        /// <summary>
        /// LTB restraint is repeated
        /// </summary>
        private int repeatN;

        /// <summary>
        /// When this is true, RestraintType is Equallyspaced. Turning it off also sets
        /// RestraintType to NoRestrained and resets repeatN to 1.
        /// </summary>
        private bool isRepeated;

        /// <summary>
        /// LTB restraint is distributed
        /// </summary>
        private bool isDistributed;

        /// <summary>
        ///  Distance from beginning point of menber
        /// </summary>
        private double distance;

        #endregion

        #region properties

        /// <summary>
        /// Gets and sets the point 
        /// </summary>
        [Unit(UnitConverterType.Length)]
        public IPointOnLine Point
        {
            get
            {
                return this.point;
            }
            set
            {
                point = value;
                SubscribeGeometryEvents();
            }
        }

        [Unit(UnitConverterType.Length)]
        public ElementBase Geometry
        {
            get
            {
                return this.point as ElementBase;
            }
            set
            {
                // A value that is not an IPointOnLine leaves point null, and then no listener is
                // registered.
                point = value as IPointOnLine;
                SubscribeGeometryEvents();
            }
        }
        /// <summary>
        /// Gets and sets the number of restraint is repeated
        /// </summary>
        public int RepeatN
        {
            get
            {
                return repeatN;
            }
            set
            {
                // Writes are dropped while IsRepeated is false, so IsRepeated must be set first.
                // For example, on a new instance, RepeatN = 4 leaves repeatN at 1.
                if (IsRepeated)
                {
                    repeatN = value;
                }
            }
        }
        /// <summary>
        /// Gets and sets replication
        /// </summary>
        public bool IsRepeated
        {
            get
            {
                return this.isRepeated;
            }
            set
            {
                isRepeated = value;
                if (isRepeated)
                {
                    RestraintType = LTBRestraintType.Equallyspaced;
                }
                else
                {
                    RestraintType = LTBRestraintType.NoRestrained;
                    // Turning repetition off leaves a single restraint.
                    repeatN = 1;
                }
            }
        }
        /// <summary>
        /// Gets and sets distribution status
        /// </summary>
        public bool IsDistributed
        {
            get
            {
                return this.isDistributed;
            }
            set
            {
                this.isDistributed = value;
            }
        }

        /// <summary>
        /// <para>Gets and sets the distance from the beginning of a member to the point</para>
        /// <para>When user input RepeatN = 1, the distance = 0</para>
        /// </summary>
        /// <para> When set distance directly, the value'xis not uptaded </para>
        public double Distance
        {
            get
            {
                // When distributed, the getter overwrites any stored value, and Point must be set.
                // For example, a polyline of length 10 with the point at absolute position 2 and
                // repeatN 5 gives (10 − 2) / 4 = 2. With repeatN ≤ 1, the result is the whole
                // length, 10.
                if (this.isDistributed)
                {
                    if (repeatN <= 1)
                        distance = GeomOperation.GetLength(Point.PolyLine);
                    else
                        distance = (GeomOperation.GetLength(Point.PolyLine) - Point.AbsolutePositionFromStart) / (repeatN - 1);
                }

                return distance;
            }
            set
            {
                distance = value;
            }
        }

        #endregion

        public LTBRestraintPoint()
        {
            // IsRepeated is assigned through its setter so that RestraintType is also set to
            // NoRestrained.
            repeatN = 1;
            distance = 0.5;
            isDistributed = false;
            this.IsRepeated = false;
        }

        public LTBRestraintPoint(ILTBRestraintPoint ltbRestraintPoint) : base(ltbRestraintPoint)
        {
            if (ltbRestraintPoint == null)
            {
                return;
            }

            // The point is copied and then passed through the Point setter, so this instance
            // listens to its own copy.
            this.Point = ltbRestraintPoint.Point == null ? null : new PointOnLine(ltbRestraintPoint.Point);
            // repeatN is written to the field to bypass the IsRepeated gate. Setting IsRepeated
            // last resets repeatN and RestraintType when the source is not repeated.
            this.repeatN = ltbRestraintPoint.RepeatN;
            // Reads the source's Distance getter, so a distributed source passes on its computed
            // value.
            this.distance = ltbRestraintPoint.Distance;
            this.isDistributed = ltbRestraintPoint.IsDistributed;
            this.IsRepeated = ltbRestraintPoint.IsRepeated;
        }

        #region private methods

        private void SubscribeGeometryEvents()
        {
            if (this.point != null)
            {
                GALVENO.DataModel.PropertyChangedEventManager.AddListener(this.point, this);
            }
        }

        private void GeometryChanged(object sender)
        {
            this.NotifyAllChanges();
        }

        protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
        {
            // The base handler runs first. Any PropertyChangedEventManager event counts as a
            // geometry change, whatever the sender or property.
            base.ReceiveWeakEventTo(managerType, sender, e);

            if (managerType == typeof(PropertyChangedEventManager))
            {
                this.GeometryChanged(sender);
                return true;
            }
            return false;
        }

        public override object GetShallowCopy()
        {
            // MemberwiseClone shares the point reference. The next line swaps in a shallow copy
            // through the Point setter, so the clone listens to its own point.
            LTBRestraintPoint ltbRestraintPoint = this.MemberwiseClone() as LTBRestraintPoint;
            ltbRestraintPoint.Point = this.Point == null ? null : ((ICopyable)this.Point).GetShallowCopy() as IPointOnLine;
            return ltbRestraintPoint;
        }
        #endregion
    }
}
