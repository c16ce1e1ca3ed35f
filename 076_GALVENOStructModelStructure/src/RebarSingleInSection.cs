using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Rebar belongs to section provides cut line properties related
    /// </summary>
    public class RebarSingleInSection : IRebarSingleInSection
    {
        private IRebarSingle parent;

        private IPoint3D location;

        private Vector3D intersectionTangent;

        private double sectionRelativeLocation;


        /// <summary>
        /// Ctor
        /// </summary>
        public RebarSingleInSection()
        {
            location = new Point3D(0.0, 0.0, 0.0);
            parent = null;
        }

        /// <summary>
        /// Parent rebar
        /// </summary>
        public IRebarSingle Parent
        {
            get
            {
                return parent;
            }
            set
            {
                if (parent != value)
                {
                    parent = value;
                }
            }
        }

        /// <summary>
        /// Location
        /// </summary>
        public IPoint3D Location
        {
            get
            {
                return location;
            }
            set
            {
                if (location != value)
                {
                    location = value;
                }
            }
        }

        /// <summary>
        /// Tangent vector at cross section of a rebar and section cut line
        /// </summary>
        public Vector3D IntersectionTangent
        {
            get
            {
                return intersectionTangent;
            }
            set
            {
                if (intersectionTangent != value)
                {
                    intersectionTangent = value;
                }
            }
        }

        /// <summary>
        /// Relative position of the rebar
        /// </summary>
        public double SectionRelativeLocation
        {
            get
            {
                return sectionRelativeLocation;
            }
            set
            {
                if (sectionRelativeLocation != value)
                {
                    sectionRelativeLocation = value;
                }
            }
        }
    }
}
