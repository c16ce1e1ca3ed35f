/*
 * Builds a 3D point at a given X by taking Y from an XY polyline and Z from an XZ polyline, and
 * keeps a weak link to a tendon geometry. Subclasses call GetPointOnPositionBase, which samples
 * each curve through GetPointOnCurve and returns a point only when both curves reach the position.
 */
using System;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Base class for Tendon geometry based on SourceGeometry.
    /// </summary>
    [BriviDexIgnoreClass()]
    public abstract class TendonSourceGeometryBase : ElementBase
    {      
        /// <summary>
        /// Held weakly and not serialized, so this element does not keep the tendon geometry alive;
        /// the link reads as null once the target is collected.
        /// </summary>
        [NonSerialized()]
        private WeakReference tendonGeometry;
        internal TendonGeometry TendonGeometry
        {
            get
            {
                return tendonGeometry != null && tendonGeometry.IsAlive ? tendonGeometry.Target as TendonGeometry : null;
            }
            set
            {
                // A new WeakReference is created only when the stored target differs from the
                // value or has been collected.
                if ((tendonGeometry == null || !tendonGeometry.IsAlive || tendonGeometry.Target != value))
                {
                    if (value == null)
                        tendonGeometry = null;
                    else
                        tendonGeometry = new WeakReference(value);
                }
            }
        }

        protected IPoint3D GetPointOnPositionBase(double position, IPolyLine2D curveXY, IPolyLine2D curveXZ)
        {
            bool xyOk;
            Point curvePointXY = GetPointOnCurve(curveXY, position, out xyOk);
       
            bool xzOk;
            Point curvePointXZ = GetPointOnCurve(curveXZ, position, out xzOk);

            // Null when either curve misses the position, e.g. position 5 against an XZ curve
            // spanning X 0 to 4.
            if (xyOk && xzOk)
                return new Point3D(position, curvePointXY.Y, curvePointXZ.Y);
            return null;
        }

        /// <summary>
        /// Walks segments left to right, expecting X to increase; with no segments, a position
        /// before the start, or one past the last end point, found stays false.
        /// </summary>
        private Point GetPointOnCurve(IPolyLine2D curve, double position, out bool found)
        {
            Point pt = curve.StartPoint;
            found = false;
            for (int i = 0; i < curve.Segments.Count; i++)
            {
                if (i == 0)
                {
                    if (pt.X.IsEqual(position))
                    {
                        found = true;
                        break;
                    }
                    else if (pt.X.IsGreater(position))
                    {
                        break;
                    }
                }

                Point endPt = curve.Segments[i].EndPoint;
                if (endPt.X.IsEqual(position))
                {
                    pt = endPt;
                    found = true;
                    break;
                }
                else if (endPt.X.IsGreater(position) && pt.X.IsLesser(position))
                {
                    double[] y = curve.Segments[i].GetValueByX(ref pt, position);
                    if (y.Length == 0)
                        break;
                    pt = new Point(position, y[0]);
                    found = true;
                    break;
                }
                else
                    pt = endPt;
            }
            return pt;
        }
    }
}
