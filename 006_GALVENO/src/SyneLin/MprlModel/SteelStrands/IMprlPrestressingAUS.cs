using GALVENO.StructModel.Libraries.Material.AUS;
using SyneLin.MprlModel.Material;
using System;

namespace SyneLin.MprlModel.SteelStrands
{
    /// <summary>
	/// Interface defining properties of prestressing steel AUS material
	/// </summary>
	public interface IMprlPrestressingAUS : IMprlMaterial
    {
        /// <summary>
        /// Nominal diameter of a strand or bar
        /// </summary>
        double Diameter { get; set; }

        /// <summary>
        /// Total cross-sectional area
        /// </summary>
        double Area { get; set; }

        /// <summary>
        /// Characteristic yield strength (0.1 % proof strength)
        /// </summary>
        double Fpy { get; set; }

        /// <summary>
        /// Characteristic breaking strength for tendon
        /// </summary>
        double Fpb { get; set; }

        /// <summary>
        /// Strain at ultimate Fpb
        /// </summary>
        double EpsilonPb { get; set; }

        /// <summary>
        /// Prestressing reinforcement type (strands or bars)
        /// <remarks>
        /// Available values: RELAXED_7_WIRE_STRAND = 0, LOW_RELAXATION_7_WIRE_STRAND = 1, STRESS_RELIEVED_BAR = 2, QUENCHED_AND_TEMPERED_BAR = 3,
        /// </remarks>
        /// </summary>
        PrestressingReinforcementTypeAUS Type { get; set; }

        /// <summary>
        /// Corresponds with PrestressingReinforcementClassAUS
        /// </summary>
        ProductionTypeAUS Production { get; set; }

        /// <summary>
        /// Corresponds with AS3600
        /// </summary>
        RelaxationClassTypeAUS RelaxationClass { get; set; }

        /// <summary>
        /// rho1000
        /// </summary>
        double Rho1000 { get; set; }

        /// <summary>
        /// Corresponds with AS3600
        /// </summary>
        RelaxationTableTypeAUS RelaxationTableType { get; set; }

        /// <summary>
        /// Relaxation table defined by temperatures and time
        /// </summary>
        IMprlRelaxationTableAUS RelaxationTable { get; set; }

        /// <summary>
        /// Relaxation defined by initial stress and relaxation
        /// </summary>
        IMprlRelaxationUserAUS RelaxationUser { get; set; }

        /// <summary>
        /// Returns relaxation class based on PrestressingReinforcementType and Production
        /// </summary>
        /// <returns>Relaxation class for calculation</returns>
        /// <remarks>
        /// By definition, PrestressingReinforcementType.QUENCHED_AND_TEMPERED_BAR should be relaxation class type 0
        /// </remarks>
        RelaxationClassTypeAUS GetRelaxationClass();
	}
}
