using System;
using System.Diagnostics;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A coordinate system in 3D: its origin and its three axes, all given in the global system
	/// (GCS). It turns coordinates in the local system (LCS) into global ones and back.
	/// </summary>
	public interface IMatrix44
	{
		IPoint3D Origin { get; set; }

		Vector3D AxisX { get; set; }

		Vector3D AxisY { get; set; }

		Vector3D AxisZ { get; set; }

		/// <summary>Global coordinates of a point given in this local system.</summary>
		IPoint3D TransformToGCS(IPoint3D point);

		Point3D TransformToGCS(Point3D point);

		/// <summary>Global components of a direction given in this local system (no translation).</summary>
		Vector3D TransformToGCS(Vector3D vector);

		/// <summary>Coordinates in this local system of a point given globally.</summary>
		IPoint3D TransformToLCS(IPoint3D point);

		Point3D TransformToLCS(Point3D point);

		Vector3D TransformToLCS(Vector3D vector);

		/// <summary>Turns the axes by the angle (radians, right-hand rule) about the given global axis through the origin.</summary>
		void Rotate(double angle, Vector3D axis);

		void SetToIdentity();
	}

	/// <summary>
	/// The coordinate system as a 4x4 homogeneous matrix: the columns are AxisX, AxisY, AxisZ and
	/// Origin, so [global] = M [local].
	/// </summary>
	[DebuggerDisplay("O {Origin}; X {AxisX}; Y {AxisY}; Z {AxisZ}")]
	public class Matrix44 : IMatrix44
	{
		private IPoint3D origin;
		private Vector3D axisX;
		private Vector3D axisY;
		private Vector3D axisZ;

		/// <summary>The global system: origin (0,0,0) and the unit axes.</summary>
		public Matrix44()
		{
			SetToIdentity();
		}

		public Matrix44(IMatrix44 source)
		{
			origin = new Point3D(source.Origin);
			axisX = new Vector3D(source.AxisX);
			axisY = new Vector3D(source.AxisY);
			axisZ = new Vector3D(source.AxisZ);
		}

		/// <summary>
		/// Right-handed system at (0,0,0) with AxisX along axisX, AxisY in the plane of axisX and
		/// axisY, and AxisZ = AxisX x AxisY; all unit vectors.
		/// </summary>
		public Matrix44(Vector3D axisX, Vector3D axisY)
			: this(new Point3D(), axisX, axisY)
		{
		}

		/// <summary>
		/// Right-handed system at the origin with AxisX along axisX, AxisY in the plane of axisX
		/// and axisY, and AxisZ = AxisX x AxisY; all unit vectors.
		/// </summary>
		public Matrix44(IPoint3D origin, Vector3D axisX, Vector3D axisY)
		{
			this.origin = new Point3D(origin);
			this.axisX = axisX.Normalize;
			axisZ = (this.axisX * axisY).Normalize;
			this.axisY = (axisZ * this.axisX).Normalize;
		}

		/// <summary>System at (0,0,0) with the three given axes, each made of length 1.</summary>
		public Matrix44(Vector3D axisX, Vector3D axisY, Vector3D axisZ)
			: this(new Point3D(), axisX, axisY, axisZ)
		{
		}

		/// <summary>System at the origin with the three given axes, each made of length 1.</summary>
		public Matrix44(IPoint3D origin, Vector3D axisX, Vector3D axisY, Vector3D axisZ)
		{
			this.origin = new Point3D(origin);
			this.axisX = axisX.Normalize;
			this.axisY = axisY.Normalize;
			this.axisZ = axisZ.Normalize;
		}

		/// <summary>
		/// The 4x4 matrix by [row, column]: columns 0-2 are the components of AxisX, AxisY and
		/// AxisZ, column 3 the origin; row 3 is (0, 0, 0, 1) and is not set.
		/// </summary>
		public Elements MatrixElements
		{
			get { return new Elements(this); }
		}

		/// <summary>The elements of a matrix, read and set in place.</summary>
		public sealed class Elements
		{
			private readonly Matrix44 matrix;

			internal Elements(Matrix44 matrix)
			{
				this.matrix = matrix;
			}

			public double this[int row, int column]
			{
				get
				{
					if (row == 3)
					{
						return column == 3 ? 1.0 : 0.0;
					}
					if (column == 3)
					{
						IPoint3D o = matrix.Origin;
						return row == 0 ? o.X : row == 1 ? o.Y : o.Z;
					}
					Vector3D axis = column == 0 ? matrix.AxisX : column == 1 ? matrix.AxisY : matrix.AxisZ;
					return row == 0 ? axis.DirectionX : row == 1 ? axis.DirectionY : axis.DirectionZ;
				}
				set
				{
					if (row == 3)
					{
						return;
					}
					if (column == 3)
					{
						IPoint3D o = matrix.Origin;
						if (row == 0) o.X = value; else if (row == 1) o.Y = value; else o.Z = value;
						return;
					}
					Vector3D axis = column == 0 ? matrix.AxisX : column == 1 ? matrix.AxisY : matrix.AxisZ;
					if (row == 0) axis.DirectionX = value; else if (row == 1) axis.DirectionY = value; else axis.DirectionZ = value;
				}
			}
		}

		public IPoint3D Origin
		{
			get { return origin; }
			set { origin = value; }
		}

		public Vector3D AxisX
		{
			get { return axisX; }
			set { axisX = value; }
		}

		public Vector3D AxisY
		{
			get { return axisY; }
			set { axisY = value; }
		}

		public Vector3D AxisZ
		{
			get { return axisZ; }
			set { axisZ = value; }
		}

		/// <summary>The inverse transformation: the global system seen from this local one.</summary>
		public static Matrix44 Inverse(Matrix44 matrix)
		{
			var o = matrix.TransformToLCS(new Point3D());
			var x = matrix.TransformToLCS(new Vector3D(1, 0, 0));
			var y = matrix.TransformToLCS(new Vector3D(0, 1, 0));
			var z = matrix.TransformToLCS(new Vector3D(0, 0, 1));
			return new Matrix44 { origin = o, axisX = x, axisY = y, axisZ = z };
		}

		public Matrix44 Clone()
		{
			return new Matrix44(this);
		}

		public void SetToIdentity()
		{
			origin = new Point3D();
			axisX = new Vector3D(1, 0, 0);
			axisY = new Vector3D(0, 1, 0);
			axisZ = new Vector3D(0, 0, 1);
		}

		public IPoint3D TransformToGCS(IPoint3D point)
		{
			return TransformToGCS(new Point3D(point));
		}

		public Point3D TransformToGCS(Point3D point)
		{
			return new Point3D(
				origin.X + axisX.DirectionX * point.X + axisY.DirectionX * point.Y + axisZ.DirectionX * point.Z,
				origin.Y + axisX.DirectionY * point.X + axisY.DirectionY * point.Y + axisZ.DirectionY * point.Z,
				origin.Z + axisX.DirectionZ * point.X + axisY.DirectionZ * point.Y + axisZ.DirectionZ * point.Z);
		}

		public Vector3D TransformToGCS(Vector3D vector)
		{
			return new Vector3D(
				axisX.DirectionX * vector.DirectionX + axisY.DirectionX * vector.DirectionY + axisZ.DirectionX * vector.DirectionZ,
				axisX.DirectionY * vector.DirectionX + axisY.DirectionY * vector.DirectionY + axisZ.DirectionY * vector.DirectionZ,
				axisX.DirectionZ * vector.DirectionX + axisY.DirectionZ * vector.DirectionY + axisZ.DirectionZ * vector.DirectionZ);
		}

		public System.Windows.Media.Media3D.Point3D TransformToGCS(System.Windows.Media.Media3D.Point3D point)
		{
			var global = TransformToGCS(new Point3D(point.X, point.Y, point.Z));
			return new System.Windows.Media.Media3D.Point3D(global.X, global.Y, global.Z);
		}

		public System.Windows.Media.Media3D.Point3D TransformToLCS(System.Windows.Media.Media3D.Point3D point)
		{
			var local = TransformToLCS(new Point3D(point.X, point.Y, point.Z));
			return new System.Windows.Media.Media3D.Point3D(local.X, local.Y, local.Z);
		}

		public IPoint3D TransformToLCS(IPoint3D point)
		{
			return TransformToLCS(new Point3D(point));
		}

		public Point3D TransformToLCS(Point3D point)
		{
			var local = TransformToLCS(new Vector3D(point.X - origin.X, point.Y - origin.Y, point.Z - origin.Z));
			return new Point3D(local.DirectionX, local.DirectionY, local.DirectionZ);
		}

		/// <summary>
		/// Solves [AxisX AxisY AxisZ] v = vector (Cramer's rule), so axes that are not at right
		/// angles are handled too.
		/// </summary>
		public Vector3D TransformToLCS(Vector3D vector)
		{
			double det = Vector3D.DotProduct(axisX, axisY * axisZ);
			if (det == 0)
			{
				throw new InvalidOperationException("The axes of the coordinate system are linearly dependent.");
			}

			return new Vector3D(
				Vector3D.DotProduct(vector, axisY * axisZ) / det,
				Vector3D.DotProduct(axisX, vector * axisZ) / det,
				Vector3D.DotProduct(axisX, axisY * vector) / det);
		}

		/// <summary>
		/// The two transformations one after the other, a first, then b: the system a given in the
		/// local system of b, seen in the global one ([global] = b a [local]).
		/// </summary>
		public static Matrix44 operator *(Matrix44 a, Matrix44 b)
		{
			return new Matrix44
			{
				origin = b.TransformToGCS(new Point3D(a.origin)),
				axisX = b.TransformToGCS(a.axisX),
				axisY = b.TransformToGCS(a.axisY),
				axisZ = b.TransformToGCS(a.axisZ)
			};
		}

		public void Rotate(double angle, Vector3D axis)
		{
			axisX = GeomOperation.Rotate(axisX, axis, angle);
			axisY = GeomOperation.Rotate(axisY, axis, angle);
			axisZ = GeomOperation.Rotate(axisZ, axis, angle);
		}

		/// <summary>Turns the axes by the angle about the given axis of the global system.</summary>
		public void Rotate(double angle, Axis axis)
		{
			Rotate(angle, axis == Axis.X ? new Vector3D(1, 0, 0) : axis == Axis.Y ? new Vector3D(0, 1, 0) : new Vector3D(0, 0, 1));
		}
	}
}
