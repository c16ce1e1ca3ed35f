/*
 * Holds the computed geometry of one stirrup: the original and calculated polylines, a relative
 * location along a path and a coordinate system. The constructor stores the given references as
 * they are. Each setter replaces its field only when the new value differs and sends no change
 * notification, since the class implements just its interface.
 */
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
    public class RebarStirrupGeometry : IRebarStirrupGeometry
    {
        #region Private member

        /// <summary>
        /// Geometry3D
        /// </summary>
        private IPolyLine3D geometryOriginal;

        /// <summary>
        /// Geometry3D
        /// </summary>
        private IPolyLine3D geometry;

        /// <summary>
        /// Relative location
        /// </summary>
        private double relativeLocationAlongPath;

        /// <summary>
        /// Coordinate system
        /// </summary>
        private IMatrix44 coordinateSystem;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public RebarStirrupGeometry()
        {

        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_geometryOriginal">Original geometry</param>
        /// <param name="_geometry">Calculated geometry</param>
        /// <param name="_relativeLocationAlongPath">Relative location</param>
        /// <param name="_coordinateSystem">Coordinate system</param>
        public RebarStirrupGeometry(IPolyLine3D _geometryOriginal, IPolyLine3D _geometry, double _relativeLocationAlongPath, IMatrix44 _coordinateSystem)
        {
            // References are kept, not copied, so the caller's polylines and matrix stay shared
            // with this object.
            geometryOriginal = _geometryOriginal;
            geometry = _geometry;
            relativeLocationAlongPath = _relativeLocationAlongPath;
            coordinateSystem = _coordinateSystem;
        }
        public IPolyLine3D GeometryOriginal
        {
            get 
            {
                return geometryOriginal;
            }
            set 
            {
                // Compares references, so another polyline with equal points still replaces the
                // field.
                if (geometryOriginal != value)
                {
                    geometryOriginal = value;
                }
            }
        }

        public IPolyLine3D Geometry
        {
            get
            {
                return geometry;
            }
            set
            {
                if (geometry != value)
                {
                    geometry = value;
                }
            }
        }

        public double RelativeLocationAlongPath
        {
            get
            {
                return relativeLocationAlongPath;
            }
            set
            {
                // A plain double comparison: any different value is stored, with no range check.
                if (relativeLocationAlongPath != value)
                {
                    relativeLocationAlongPath = value;
                }
            }
        }

        public IMatrix44 CoordinateSystem
        {
            get
            {
                return coordinateSystem;
            }
            set
            {
                // Compares references, so a different matrix object with the same values still
                // replaces the field.
                if (coordinateSystem != value)
                {
                    coordinateSystem = value;
                }
            }
        }
    }
}
