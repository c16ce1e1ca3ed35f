using System.Windows;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	/// <summary>
	/// Fibres made at points of a section and their stress coefficients, as the fibre creators
	/// ask for them (see <see cref="StressPointCalculator"/> for the rules).
	/// </summary>
	internal static class CssFibreStressCoeff
	{
		/// <summary>
		/// A fibre at the point.
		/// </summary>
		public static ICssFibre LorvaVelPointToFibre(this Point point)
		{
			return new CssFibre(point);
		}

		/// <summary>
		/// A fibre at the point.
		/// </summary>
		public static ICssFibre LorvaVelPointToFibre(this LorvaVelPoint2D point)
		{
			return new CssFibre(point);
		}

		/// <summary>
		/// Normal stress coefficients (N, Mx, My) of the fibre.
		/// </summary>
		public static void Calculate(this ICssFibre fibre, ICssCharacteristics charact)
		{
			StressPointCalculator.CalculateNormalStressInPoint(fibre, charact);
		}

		/// <summary>
		/// Torsional shear coefficient of an open section at a wall of the given thickness.
		/// </summary>
		public static void SetStressCoeff(this ICssFibre fibre, double thickness, ICssCharacteristics charact)
		{
			StressPointCalculator.CalculateTorsionStressInPointForOpenCss(fibre, thickness, charact);
		}

		/// <summary>
		/// Jourawski's shear coefficient in the direction given, on the cut of the section outline
		/// through the fibre, the cut being <paramref name="thickness"/> long.
		/// </summary>
		public static void SetStressCoeff(this ICssFibre fibre, double thickness, IPolygon2D outline, ICssCharacteristics charact, StressPointCalculator.Direction direction)
		{
			StressPointCalculator.CalculateJourawskiShearStressPoint(fibre, thickness, outline, charact, direction);
		}
	}

	/// <summary>
	/// Fibres at single points of a section.
	/// </summary>
	internal static class PunctualFibre
	{
		/// <summary>
		/// A fibre at the point.
		/// </summary>
		public static ICssFibre Create(IdaComPoint2D position)
		{
			return new CssFibre(position);
		}
	}
}
