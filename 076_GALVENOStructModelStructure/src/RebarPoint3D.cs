using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A point, serving to determine the rebar geometry in 3D mode.
	/// </summary>
	public class RebarPoint3D : Point3D, IRebarPoint3D
	{
		private double bendRadius;

		public RebarPoint3D()
		{
		}

		/// <summary>
		/// Creates a new instance of the RebarPoint3D class without the the length of a chamfered or arc edge.
		/// </summary>
		/// <param name="source">Another instance of the Point3D class containing the point's coordinates in 3D.</param>
		public RebarPoint3D(IPoint3D source) : base(source)
		{
			this.bendRadius = 0.0;
		}

		///<summary>
		///Creates a new instance of the RebarPoint3D class.
		///</summary>
		/// <param name="source">Another instance of the Point3D class containing the point's coordinates in 3D.</param>
		/// <param name="_bendRadius">The radius of an arc that can tangentially replace the edge where two intersecting edges should meet.</param>
		public RebarPoint3D(IPoint3D source, double _bendRadius) : base(source) { this.bendRadius = _bendRadius; }

		/// <summary>
		/// Creates a deep-clone of this object.
		/// </summary>
		/// <param name="source">Source object.</param>
		public RebarPoint3D(IRebarPoint3D source) : base(source)
		{
			this.bendRadius = source.BendRadius;
		}

		/// <summary>
		/// Creates a new instance of the RebarPoint3D class.
		/// </summary>
		/// <param name="x">Coordinate X.</param>
		/// <param name="y">Coordinate Y.</param>
		/// <param name="z">Coordinate Z.</param>
		public RebarPoint3D(double x, double y, double z)
            : base(x, y, z)
		{
			this.bendRadius = 0.0;
		}

		/// <summary>
		/// Creates a new instance of the RebarPoint3D class.
		/// </summary>
		/// <param name="x">Coordinate X.</param>
		/// <param name="y">Coordinate Y.</param>
		/// <param name="z">Coordinate Z.</param>
		/// <param name="_bendRadius">The radius of an arc that can tangentially replace the edge where two intersecting edges should meet.</param>
		public RebarPoint3D(double x, double y, double z, double _bendRadius)
            : base(x, y, z)
		{
			this.bendRadius = _bendRadius;
		}

		/// <summary>
		/// Gets or sets the radius of an arc that can tangentially replace the edge where two intersecting edges should meet.
		/// </summary>
		/// <value>
		/// The length of chamfered edge.
		/// </value>
		public double BendRadius
		{
			get { return this.bendRadius; }
			set
			{
				this.bendRadius = value;
				this.Modify();
			}
		}

        /// <summary>
        /// Determines whether the specified point is equal to the current point.
        /// </summary>
        /// <param name="compareTo">The point to compare.</param>
        /// <returns>
        ///   <c>true</c> if the specified point is equal to the current point; otherwise, <c>false</c>.
        /// </returns>
        public new bool IsEqual(IPoint3D compareTo)
        {
            // Uses a distance tolerance of 1e-9, and compares coordinates only, not the bend
            // radius.
            return this.IsEqual(compareTo, 1e-09);
        }

        /// <summary>
        /// Determines whether the specified point is equal to the current point with the tolerance value.
        /// </summary>
        /// <param name="compareTo">The point to compare.</param>
        /// <param name="tolerance">Tolerance value.</param>
        /// <returns>
        ///   <c>true</c> if the specified point is equal to the current point; otherwise, <c>false</c>.
        /// </returns>
        public new bool IsEqual(IPoint3D compareTo, double tolerance)
        {
            // Compares the Euclidean distance; points (0,0,0) and (3,4,0) are 5 apart.
            return System.Math.Abs(System.Math.Sqrt(System.Math.Pow((this.X - compareTo.X), 2) +
                System.Math.Pow((this.Y - compareTo.Y), 2) +
                System.Math.Pow((this.Z - compareTo.Z), 2))) <= tolerance;
        }
    }
}
