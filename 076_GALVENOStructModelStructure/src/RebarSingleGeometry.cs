/*
 * Pairs an original polyline with a calculated one for a single rebar. Both are stored by
 * reference, and because the class implements only its interface, changing them calls no Modify or
 * notification.
 */
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
    public class RebarSingleGeometry : IRebarSingleGeometry
    {
        private IPolyLine3D geometryOriginal;
        /// <summary>
        /// The calculated geometry as passed in; it stays null after the parameterless constructor.
        /// </summary>
        private IPolyLine3D geometry; 

        /// <summary>
        /// Constructor
        /// </summary>
        public RebarSingleGeometry()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_geometryOriginal">Original geometry</param>
        /// <param name="_geometry">Calculated geometry</param>
        public RebarSingleGeometry(IPolyLine3D _geometryOriginal, IPolyLine3D _geometry)
        {
            // Both references are kept as given, so later changes to the passed polylines show
            // through here.
            geometryOriginal = _geometryOriginal;
            geometry = _geometry;
        }

        public IPolyLine3D GeometryOriginal
        {
            get 
            {
                return geometryOriginal;
            }
            set 
            {
                // Compares references, so another polyline with the same points still replaces the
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
    }
}
