using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Characteristics;
using GALVENO.Services.Common;

namespace GALVENO.K2Solver
{
	/// <summary>
	/// Results of the section solver for a meshed cross-section: the status, the mesh solved, the
	/// values per node (w) and per element (sig) the native routine gives, and the section's
	/// characteristics.
	/// </summary>
	public interface ICrossSectionFResults
	{
		CrossSectionFStatus Status { get; }

		IMesh Mesh { get; }

		double[] W { get; }

		double[] Sig { get; }

		ICssCharacteristics Characteristics { get; }
	}

	public class CrossSectionFResults : ICrossSectionFResults
	{
		public CrossSectionFStatus Status { get; set; }

		public IMesh Mesh { get; set; }

		public double[] W { get; set; }

		public double[] Sig { get; set; }

		public ICssCharacteristics Characteristics { get; private set; }

		/// <summary>
		/// Turns the modulus-weighted values of the solver into the section's own: divided by the
		/// modulus <paramref name="e"/> (the torsion by <paramref name="g"/>) of the material they
		/// are referred to. The moments of inertia are about the centroid.
		/// </summary>
		public void SetCharacteristics(CsChar chars, double e, double g)
		{
			Characteristics = new Characteristics
			{
				A = chars.EA / e,
				Sx = chars.ESx / e,
				Sy = chars.ESy / e,
				Ix = chars.EIx / e,
				Iy = chars.EIy / e,
				Ixy = chars.EIxy / e,
				It = chars.GIt / g,
			};
		}
	}
}
