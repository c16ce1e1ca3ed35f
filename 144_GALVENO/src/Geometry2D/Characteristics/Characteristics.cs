using System;
using System.Diagnostics;
using GALVENO;

namespace GALVENO.Geometry2D.Characteristics
{
	/// <summary>
	/// Cross section characteristics
	/// CG is [Sy/A; Sx/A]
	/// </summary>
	[DebuggerDisplay("A={A} cg=[{Cgx};{Cgy}], I=[{Ix};{Iy}], alpha={Alpha}")]
	public struct Characteristics : ICssCharacteristics
	{
		/// <summary>
		/// Cross section area
		/// </summary>
		public double A {get; set;}
		
		/// <summary>
		/// Shear area in direction 1 (corresponds to web height in I-profile)
		/// </summary>
		public double Av1 { get; set; }
		
		/// <summary>
		/// Shear area in direction 2 (corresponds to flange width in I-profile)
		/// </summary>
		public double Av2 { get; set; }
		
		/// <summary>
		/// Static area moment of the line common to the rectangle S and
		/// tangential to the section on the side oposite the given direction
		/// </summary>
		public double Sx {get; set;}
		
		/// <summary>
		/// Static area moment of the line common to the rectangle S and
		/// tangential to the section on the side oposite the given direction
		/// </summary>
		public double Sy {get; set;}
		
		/// <summary>
		/// Cross section moment of inertia to axis x (where x line is going through CGx and is parallel to line tangential to the left and right side of a section)
		/// </summary>
		public double Ix {get; set;}

		/// <summary>
		/// Cross section moment of inertia to axis y (where y line is going through CGy and is parallel to line tangential to the top and bottom of a section)
		/// </summary>
		public double Iy {get; set;}
		
		/// <summary>
		/// Cross section coupling coefficient
		/// </summary>
		public double Ixy {get; set;}
		
		/// <summary>
		/// Cross section polar moment of inertia to the point of origin (o (x = y = 0))
		/// </summary>
		public double Ip
		{
			get
			{
				// Sum of the two axis moments, so it refers to whatever point Ix and Iy are taken
				// about; it is not corrected by the centroid.
				return Ix + Iy;
			}
		}
		
		/// <summary>
		/// Saint-Venant's torsion constant (It).
		/// </summary>
		public double It {get; set;}
		
		/// <summary>
		/// Acurate strain center corrdinate to the point of origin (x = y = 0)
		/// </summary>
		public double Cgx	
		{
			get
			{
				// Sy divided by A gives the x coordinate of the centroid; with A of zero this is
				// NaN or infinity, with no guard.
				return Sy / A;
			}
		}
		
		/// <summary>
		/// Acurate strain center corrdinate to the point of origin (x = y = 0)
		/// </summary>
		public double Cgy
		{
			get
			{
				// Sx pairs with the y coordinate: Sx is the moment about the x axis, so it
				// measures distance along y.
				return Sx / A;
			}
		}
		
		/// <summary>
		/// Radius of gyration in x direction
		/// </summary>
		public double Rgx
		{
			get
			{
				// Ix over A is negative when the values come from a Subtract that removes more
				// than it leaves, and the square root then gives NaN.
				return Math.Sqrt(Ix / A);
			}
		}
		
		/// <summary>
		/// Radius of gyration in y direction
		/// </summary>
		public double Rgy
		{
			get
			{
				return Math.Sqrt(Iy / A);
			}
		}
		
		/// <summary>
		/// Radius of gyration in principal 1 direction (I1 is maximum moment of inertia))
		/// </summary>
		public double Rg1
		{
			get
			{
				return Math.Sqrt(I1 / A);
			}
		}
		
		/// <summary>
		/// Radius of gyration in principal 2 direction(I2 is minimum moment of inertia))
		/// </summary>
		public double Rg2
		{
			get
			{
				return Math.Sqrt(I2 / A);
			}
		}
		
		/// <summary>
		/// Distance between the strain center and the shear center
		/// </summary>
		public double C { get; set; }
		
		/// <summary>
		/// Cross section warping constant
		/// </summary>
		public double Iw { get; set; }
		
		/// <summary>
		/// Cross section plastic section modulus in direction 1
		/// </summary>
		public double Wpl1 { get; set; }
		
		/// <summary>
		/// Cross section plastic section modulus in direction 2
		/// </summary>
		public double Wpl2 { get; set; }

		/// <summary>
		/// Cross section elastic section modulus in direction 1
		/// </summary>
		public double Wel1 { get; set; }
		
		/// <summary>
		/// Cross section elastic section modulus in direction 2
		/// </summary>
		public double Wel2 { get; set; }
		
		/// <summary>
		/// Shear center x coordinate
		/// </summary>
		public double x0 { get; set; }
		
		/// <summary>
		/// Shear center y coordinate
		/// </summary>
		public double y0 { get; set; }
		
		/// <summary>
		/// Cross section painting surface
		/// </summary>
		public double PaintingSurface { get; set; }
		
		/// <summary>
		/// Cross section angle of principal coordinate system
		/// </summary>
		public double Alpha
		{
			get
			{
				// The tolerance scales with area, so for A of 200 the zero test uses 0.002; the
				// same value is also applied to the moments.
				double eps = A/100000;//We need reasonable error to compare floating numbers.
				if (GALVENO.Extension.IsZero(Ixy, eps) && GALVENO.Extension.IsEqual(Ix, Iy, eps)) 
				{
					return 0;
				} 
				else if (GALVENO.Extension.IsZero(Ixy, eps) && (Ix-Iy >= 0)) 
				{
					// With no coupling the axes are already principal; equal moments or Ix the
					// larger both keep angle zero.
					return 0;
				}
				else if (GALVENO.Extension.IsZero(Ixy, eps) && (Ix-Iy < 0))
				{
					// Iy is the larger, so the principal axis 1 is turned a quarter turn.
					return Math.PI/2;
				} 
				else 
				{
					// Half of the angle from Atan2 lies in the range minus pi/2 to pi/2, and the
					// sign follows minus Ixy.
					return Math.Atan2(-2 * Ixy, (Ix - Iy)) * 0.5;
				}
			}
		}
		
		/// <summary>
		/// Cross section I1 principal moment of inertia
		/// </summary>
		public double I1
		{
			get
			{
				double a = (Ix - Iy);
				// The mean plus the Mohr radius, so I1 is never below I2; for Ix 10, Iy 4, Ixy 4
				// the radius is 5, I1 is 12 and I2 is 2.
				return ((Ix + Iy) / 2)  + 0.5 * Math.Sqrt((a * a) + 4 * (Ixy * Ixy)) ;
			}
		}
		
		/// <summary>
		/// Cross section I2 principal moment of inertia
		/// </summary>
		public double I2
		{
			get
			{
				double a = (Ix - Iy);
				return ((Ix + Iy) / 2) - 0.5 * Math.Sqrt((a * a) + 4 * (Ixy * Ixy));
			}
		}

        /// <summary>
        /// Addition operator for characteristics.
        /// </summary>
		public static Characteristics operator+(Characteristics ch1, Characteristics ch2)
		{
			// ch1 is a copy passed by value, so changing it leaves the caller's operand as it was.
			ch1.Add(ch2);
			return ch1;
		}

        /// <summary>
        /// Multiply operator for characteristics.
        /// </summary>
		public static Characteristics operator*(Characteristics ch, double multiplier)
		{
			ch.Multiply(multiplier);
			return ch;
		}

        /// <summary>
        /// Multiply characteristics with a coeficient.
        /// </summary>
		public void Multiply(double multiplier)
		{
			// Only the area, static moments, inertia terms and plastic moduli are scaled; Av1,
			// Av2, It, Iw, Wel1, Wel2, C, x0, y0 and PaintingSurface keep their values.
			A *= multiplier;
			Sx *= multiplier;
			Sy *= multiplier;
			Ix *= multiplier;
			Iy *= multiplier;
			Ixy *= multiplier;
			Wpl1 *= multiplier;
			Wpl2 *= multiplier;
		}

        /// <summary>
        /// Add characteristics to the existing one.
        /// </summary>
		public void Add(Characteristics ch)
		{
			// Sums are taken term by term, so the inertia terms must all refer to the same origin;
			// Wpl1, Wpl2, C, x0 and y0 are not added.
			A += ch.A;
			Sx += ch.Sx;
			Sy += ch.Sy;
			Ix += ch.Ix;
			Iy += ch.Iy;
			Ixy += ch.Ixy;
			Av1 += ch.Av1;
			Av2 += ch.Av2;
			It += ch.It;
			Iw += ch.Iw;
			Wel1 += ch.Wel1;
			Wel2 += ch.Wel2;
			PaintingSurface += ch.PaintingSurface;
		}

        /// <summary>
        /// Subtract characteristics from the existing one.
        /// </summary>
		public void Subtract(Characteristics ch)
		{
			// Mirrors Add field for field, which lets a hole be taken away from a solid section.
			A -= ch.A;
			Sx -= ch.Sx;
			Sy -= ch.Sy;
			Ix -= ch.Ix;
			Iy -= ch.Iy;
			Ixy -= ch.Ixy;
			Av1 -= ch.Av1;
			Av2 -= ch.Av2;
			It -= ch.It;
			Iw -= ch.Iw;
			Wel1 -= ch.Wel1;
			Wel2 -= ch.Wel2;
			PaintingSurface -= ch.PaintingSurface;
		}
	}
}
