/*
 * Holds a section's integral quantities (A, Sy, Sz, Iy, Iz, Dyz) together with a modulus E and
 * further section values. From these it derives centroids, radii of gyration, the principal axis
 * angle and the principal moments. Sy and Sz pair with the z and y coordinates respectively, as
 * Cgy = Sz / A shows. The arithmetic members (Add, Multiply, Plus, Minus, GetMoved, GetRotated)
 * act only on the six integral quantities, so E, It and the other properties are not carried into
 * the new objects they build.
 */
using System;
using GALVENO.Geometry2D.Characteristics;
using GALVENO.Mathematics;
using System.Windows;

namespace GALVENO.Geometry2D
{
	[Serializable]
	public class SectModelCalcChar : ISectModelCalcChar
	{
		public SectModelCalcChar()
		{
		}

		/// <summary>
		/// Copies only A, the static and inertia moments and E; It and the other properties stay 0.
		/// </summary>
		public SectModelCalcChar(ISectModelCalcChar source)
		{
			A = source.A;
			Sy = source.Sy;
			Sz = source.Sz;
			Iy = source.Iy;
			Iz = source.Iz;
			Dyz = source.Dyz;
			E = source.E;
		}
		/// <summary>
		/// Maps the source's x/y axes onto y/z: Sx becomes Sy, Ix becomes Iy and Ixy becomes Dyz,
		/// while E comes from the parameter.
		/// </summary>
		public SectModelCalcChar(Characteristics.Characteristics source, double e = 0)
		{
			A = source.A;
			Sy = source.Sx;
			Sz = source.Sy;
			Iy = source.Ix;
			Iz = source.Iy;
			Dyz = source.Ixy;
			E = e;
			It = source.It;
		}
		
		public double A { get; set; }
		public double Iy { get; set; }
		public double Iz { get; set; }
		public double Sy { get; set; }
		public double Sz { get; set; }
		public double Dyz { get; set; }
		public double E { get; set; }
		/// <summary>
		/// There is no guard for A = 0 here, so double division then gives NaN or infinity, whereas
		/// yt and zt return 0.
		/// </summary>
		public double Cgy { get { return Sz / A; } }
		public double Cgz { get { return Sy / A; } }

		public double Rgy { get { return Math.Sqrt(Iy / A); } }

		public double Rgz { get { return Math.Sqrt(Iz / A); } }

		/// <summary>
		/// Apart from It in the Characteristics constructor, these are not set by any member of
		/// this class.
		/// </summary>
		public double Wely { get; set; }
		public double Welz { get; set; }
		public double Wply { get; set; }
		public double Wplz { get; set; }
		public double Iw { get; set; }
		public double It { get; set; }
		public double y0 { get; set; }
		public double z0 { get; set; }
		public double Ay { get; set; }
		public double Az { get; set; }

		public static SectModelCalcChar Add(SectModelCalcChar chars1, SectModelCalcChar chars2)
		{
			return new SectModelCalcChar
			{
				A = chars1.A + chars2.A,
				Iy = chars1.Iy + chars2.Iy,
				Iz = chars1.Iz + chars2.Iz,
				Sy = chars1.Sy + chars2.Sy,
				Sz = chars1.Sz + chars2.Sz,
				Dyz = chars1.Dyz + chars2.Dyz
			};
		}

		public static SectModelCalcChar Multiply(SectModelCalcChar chars, double value)
		{
			return new SectModelCalcChar
			{
				A = value * chars.A,
				Iy = value * chars.Iy,
				Iz = value * chars.Iz,
				Sy = value * chars.Sy,
				Sz = value * chars.Sz,
				Dyz = value * chars.Dyz
			};
		}

		/// <summary>
		/// E is cleared too, but It, the moduli and the other properties keep their values.
		/// </summary>
		public void Zero()
		{
			A = 0;
			Iy = 0;
			Iz = 0;
			Sy = 0;
			Sz = 0;
			Dyz = 0;

			E = 0;
		}

		/// <summary>
		/// Sets characteristics to 3 x 3 matrix
		/// </summary>
		/// <param name="matrix">operands of matrix will be set to</param>
		public void SetToMatrix(IMatrix33 matrix)
		{
			matrix.At(0, 0, A);
			matrix.At(0, 1, Sz);
			matrix.At(0, 2, Sy);
			matrix.At(1, 1, Iz);
			matrix.At(1, 2, Dyz);
			matrix.At(2, 2, Iy);

			// The matrix is symmetric; the lower triangle mirrors the upper. Sz pairs with Iz in
			// row 1 because Sz/A gives the y centroid.
			matrix.At(1, 0, Sz);
			matrix.At(2, 0, Sy);
			matrix.At(2, 1, Dyz);
		}

		public void Plus(ISectModelCalcChar chars)
		{
			A += chars.A;
			Iy += chars.Iy;
			Iz += chars.Iz;
			Sy += chars.Sy;
			Sz += chars.Sz;
			Dyz += chars.Dyz;
		}

		public void Minus(ISectModelCalcChar chars)
		{
			A -= chars.A;
			Iy -= chars.Iy;
			Iz -= chars.Iz;
			Sy -= chars.Sy;
			Sz -= chars.Sz;
			Dyz -= chars.Dyz;
		}


		public void Multiply(double value)
		{
			A *= value;
			Iy *= value;
			Iz *= value;
			Sy *= value;
			Sz *= value;
			Dyz *= value;
		}

		public bool IsZero()
		{
			return A.IsZero() && Iy.IsZero() && Iz.IsZero() && Sy.IsZero() && Sz.IsZero() && Dyz.IsZero();
		}

		/// <summary>
		/// Scales by E / comparedEmodulus only when both lie outside the 0.1 zero tolerance,
		/// otherwise by 1; for example, E = 210000 and 30000 scale A by 7. E itself is left
		/// unchanged.
		/// </summary>
		public void MultiplyEmodulusRatio(double comparedEmodulus)
		{
			double ratio = 1;
			if (!E.IsZero(0.1) && !comparedEmodulus.IsZero(0.1))
			{
				ratio = E / comparedEmodulus;
			}
			A *= ratio;
			Iy *= ratio;
			Iz *= ratio;
			Sy *= ratio;
			Sz *= ratio;
			Dyz *= ratio;
		}

		public ISectModelCalcChar GetMoved(Point move)
		{
			// Shifts the origin by move, with X along y and Y along z, using the parallel-axis
			// rules; for example, A = 2, Sy = 0 and move.Y = 1 give Sy = -2 and increase Iy by 2.
			return new SectModelCalcChar()
			{
				A = A,
				Sy = Sy - move.Y * A,
				Sz = Sz - move.X * A,
				Iy = Iy - 2 * move.Y * Sy + move.Y * move.Y * A,
				Iz = Iz - 2 * move.X * Sz + move.X * move.X * A,
				Dyz = Dyz - move.Y * Sz - move.X * Sy + move.X * move.Y * A
			};
		}

		public ISectModelCalcChar GetRotated(Double alfa)
		{
			// alfa is in radians; with alfa = π/2, Sy becomes -Sz, Sz becomes Sy, Iy and Iz swap,
			// and Dyz changes sign.
			SectModelCalcChar result = new SectModelCalcChar();

			double c = Math.Cos(alfa);
			double s = Math.Sin(alfa);
			double c2 = c * c;
			double s2 = s * s;

			result.A = A;
			result.Sy = c * Sy - s * Sz;
			result.Sz = s * Sy + c * Sz;
			result.Iy = s2 * Iz - 2 * c * s * Dyz + c2 * Iy;
			result.Iz = c2 * Iz + 2 * c * s * Dyz + s2 * Iy;
			result.Dyz = (Iy - Iz) * c * s + Dyz * (c2 - s2);

			return result;
		}

		/// <summary>
		/// y_t
		/// </summary>
		/// <returns> y_t</returns>
		public double yt()
		{
			double yti = 0;
			// Returns 0 instead of dividing when A counts as zero within 1e-20.
			if (!A.IsZero(1e-20))
				yti = Sz / A;
			return yti;
		}

		/// <summary>
		/// z_t
		/// </summary>
		/// <returns> z_t</returns>
		public double zt()
		{
			double zti = 0;
			if (!A.IsZero(1e-20))
				zti = Sy / A;
			return zti;
		}

		/// <summary>
		/// P_t = (y_t, z_t)
		/// </summary>
		/// <returns>P_t = (y_t, z_t)</returns>
		public Point pt()
		{
			return new Point(yt(), zt());
		}

		// Override the ToString method
		public override string ToString()
		{
			return String.Format("A={0}, Iy={1}, Iz={2}, Sy={3}, Sz={4}, Dyz={5}", A, Iy, Iz, Sy, Sz, Dyz);
		}

        /// <summary>
		/// Return Alpha from gepmeter transformation = into main axes of inertia
		/// </summary>
		public double Alpha
		{
			get
			{
				// A near-zero Dyz together with equal Iy and Iz leaves the principal direction
				// undetermined, so 0 is returned.
				if (Dyz.IsZero(1e-9) && Iy.IsEqual(Iz, 1e-9))
					return 0;
				// Halving Atan2 keeps the angle in (-π/2, π/2]; for example, Iy = Iz and Dyz > 0
				// give -π/4.
				return Math.Atan2(-2*Dyz, Iy - Iz)*0.5;
			}
		}

		/// <summary>
		/// Return highest principal inertia
		/// </summary>
		public double I1
		{
			get
			{
				double tmp = Iy - Iz;
				// The square root is never negative, so I1 >= I2; for example, Iy = 5, Iz = 3 and
				// Dyz = 0 give I1 = 5 and I2 = 3.
				return (Iy + Iz) / 2 + 0.5 * Math.Sqrt(tmp * tmp + 4 * Dyz * Dyz);
			}
		}

		/// <summary>
		/// Return smallest principal inertia
		/// </summary>
		public double I2
		{
			get
			{
				double tmp = Iy - Iz;
				return (Iy + Iz) / 2 - 0.5 * Math.Sqrt(tmp * tmp + 4 * Dyz * Dyz);
			}
		}
	}
}
