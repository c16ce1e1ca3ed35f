using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	public partial interface ICrossSection
	{
		/// <summary>
		/// Characteristics of the whole section (area, centre of gravity, moments of inertia ...).
		/// </summary>
		ICssCharacteristics CssCharact { get; }
	}

	/// <summary>
	/// A stress point (fibre) of a cross-section: where it lies and the coefficients that give the
	/// stresses there from the internal forces (sigma = SigmaNCoeff * N + SigmaMxCoeff * Mx +
	/// SigmaMyCoeff * My + SigmaBwCoeff * Bw, tau = TauXCoeff * Vx + TauYCoeff * Vy + TauTCoeff * Mt
	/// + TauWCoeff * Tw).
	/// </summary>
	public interface ICssFibre
	{
		IdaComPoint2D Position { get; set; }

		double TauXCoeff { get; set; }

		double TauYCoeff { get; set; }

		double TauTCoeff { get; set; }

		double TauWCoeff { get; set; }

		double SigmaNCoeff { get; set; }

		double SigmaMxCoeff { get; set; }

		double SigmaMyCoeff { get; set; }

		double SigmaBwCoeff { get; set; }

		IMaterial Material { get; set; }
	}
}
