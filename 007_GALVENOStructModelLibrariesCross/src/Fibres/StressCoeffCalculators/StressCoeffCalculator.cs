using System.Windows;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres.StressCoeffCalculators
{
	/// <summary>
	/// Fibres made at points of a thin-walled section and their stress coefficients, as the fibre
	/// creators of the rolled profiles ask for them (see <see cref="StressPointCalculator"/> for the
	/// rules).
	/// </summary>
	internal static class StressCoeffCalculator
	{
		/// <summary>
		/// A fibre at the point.
		/// </summary>
		public static ICssFibre GetCssFibre(this Point point)
		{
			return new CssFibre(point);
		}

		/// <summary>
		/// A fibre at the point.
		/// </summary>
		public static ICssFibre GetCssFibre(this IdaComPoint2D point)
		{
			return new CssFibre(point);
		}

		/// <summary>
		/// Normal stress coefficients (N, Mx, My) of the fibre.
		/// </summary>
		public static void CalculateNormalStressCoeff(this ICssFibre fibre, ICssCharacteristics charact)
		{
			StressPointCalculator.CalculateNormalStressInPoint(fibre, charact);
		}

		/// <summary>
		/// Jourawski's shear coefficients (x and y) of a thin wall from <paramref name="begPoint"/> to
		/// <paramref name="endPoint"/>, its first moment taken about <paramref name="center"/>.
		/// </summary>
		public static void CalculateTauANdCuttingStressCoeff(this ICssFibre fibre, IdaComPoint2D begPoint, IdaComPoint2D endPoint, IdaComPoint2D center, double Ix, double Iy)
		{
			StressPointCalculator.CalculateJourawskiShearForThinWallSegment(fibre, begPoint, endPoint, center, Ix, Iy);
		}

		/// <summary>
		/// Torsional shear coefficient of an open section at a wall of the given thickness.
		/// </summary>
		public static void CalculateTxTzCuttingStressCoeff(this ICssFibre fibre, double thickness, ICssCharacteristics charact)
		{
			StressPointCalculator.CalculateTorsionStressInPointForOpenCss(fibre, thickness, charact);
		}
	}
}
