/*
 * Records where one stirrup of a stirrup set meets a cross-section: the owning stirrup set, the
 * stirrup's polyline geometry, its distance to the section, the tangent at the intersection and a
 * location relative to the section. Each setter stores a value only when it differs from the
 * current one and raises no change notification.
 */
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	public class RebarStirrupInSection : IRebarStirrupInSection
	{
		private IRebarStirrups parent;

		private IPolyLine3D geometry;

		private double distanceToSection;

		private Vector3D intersectionTangent;

		private double sectionRelativeLocation;

		public IRebarStirrups Parent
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

		public double DistanceToSection
		{
			get
			{
				return distanceToSection;
			}
			set
			{
				if (distanceToSection != value)
				{
					distanceToSection = value;
				}
			}
		}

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

		public RebarStirrupInSection()
		{
			parent = null;
			geometry = null;
			// Distance starts at double.MaxValue rather than zero, while the tangent and relative
			// location keep their type defaults.
			distanceToSection = double.MaxValue;
		}
	}
}
