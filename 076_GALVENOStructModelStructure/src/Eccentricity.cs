/*
 * Stores an eccentricity as one three-component vector in global coordinates, persisted through
 * Perst. X, Y and Z read and write that vector's direction components. Every setter, including
 * Vector's, calls Modify so the object is marked changed, while the constructors only assign the
 * vector.
 */
using GALVENO.Geometry3D;
using Perst;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Describes eccentricity in global coordinate system
	/// </summary>
	public class Eccentricity : Persistent, IEccentricity
	{
		#region private properties

		private Vector3D _vector;

		#endregion private

		#region public properties

        public double X
		{
			get => _vector.DirectionX;
			set
			{
				_vector.DirectionX = value;
                Modify();
			}
		}
		public double Y
		{
			get => _vector.DirectionY;
			set
			{
				_vector.DirectionY = value;
                Modify();
			}
		}
		public double Z
		{
			get => _vector.DirectionZ;
			set
			{
				_vector.DirectionZ = value;
				Modify();
			}
		}

		public Vector3D Vector
		{
			get => _vector; set
			{
				_vector = value;
				Modify();
			}
		}

		#endregion public properties

		public Eccentricity()
		{

		}

		public Eccentricity(Vector3D  vector)
		{
			_vector = vector;
		}

		public Eccentricity(double x, double y, double z)
		{
			_vector = new Vector3D(x, y, z);
		}
	}
}
