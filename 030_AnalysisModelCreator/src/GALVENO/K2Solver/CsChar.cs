using System.Runtime.InteropServices;

namespace GALVENO.K2Solver
{
	/// <summary>
	/// Characteristics of a cross-section as the native section solver (cs_crosssection) gives them:
	/// values weighted by each element's modulus (E, and G for torsion), the moments of inertia
	/// about axes through the centroid parallel to X and Y, the principal values and the angle of
	/// the major principal axis from X (radians).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CsChar
	{
		public double EA;
		public double ESx;
		public double ESy;
		public double Cgx;
		public double Cgy;
		public double EIx;
		public double EIy;
		public double EIxy;
		public double EI1;
		public double EI2;
		public double Alpha;
		public double GIt;
	}
}
