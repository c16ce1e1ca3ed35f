using GALVENO.DataModel;

namespace GALVENO.Services.Setup.Steel.American
{
	/// <summary>
	/// Steel setup of the American code (AISC 360): the resistance factors (phi, LRFD) and safety
	/// factors (omega, ASD) of the bolt checks, and the reduction factors of the anchor strengths.
	/// It is the connection setup's SteelSetup when the project's code is American.
	/// </summary>
	public interface ISteelSetupAISC : IModelItem
	{
		/// <summary>Resistance factor of the bolt tensile and shear strength (J3.6, 0.75).</summary>
		double BoltTensileShear_Phi { get; set; }
		/// <summary>Safety factor of the bolt tensile and shear strength (J3.6, 2.00).</summary>
		double BoltTensileShear_Omega { get; set; }
		/// <summary>Resistance factor of combined tension and shear (J3.7, 0.75).</summary>
		double BoltTensileShearCombined_Phi { get; set; }
		/// <summary>Safety factor of combined tension and shear (J3.7, 2.00).</summary>
		double BoltTensileShearCombined_Omega { get; set; }
		/// <summary>Resistance factor of the bearing and tearout strength at bolt holes (J3.10, 0.75).</summary>
		double BoltBearing_Phi { get; set; }
		/// <summary>Safety factor of the bearing and tearout strength at bolt holes (J3.10, 2.00).</summary>
		double BoltBearing_Omega { get; set; }
		/// <summary>Resistance factor of the slip resistance (J3.8).</summary>
		double BoltSlipRes_Phi { get; set; }
		/// <summary>Safety factor of the slip resistance (J3.8).</summary>
		double BoltSlipRes_Omega { get; set; }
		/// <summary>Reduction factor of the anchor strengths in tension.</summary>
		double ReductionFactorTension { get; set; }
		/// <summary>Reduction factor of the anchor strengths in shear.</summary>
		double ReductionFactorShear { get; set; }
	}
}
