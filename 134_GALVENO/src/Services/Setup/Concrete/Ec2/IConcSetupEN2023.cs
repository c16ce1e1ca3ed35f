using System.Collections.Generic;
using GALVENO.Services.Concrete.IntDiagram;

namespace GALVENO.Services.Setup.Concrete.Ec2
{
  /// <summary>
  /// Settings contract for checking sections to the new European concrete code, covering partial
  /// factors, strain limits and fire reduction tables.
  /// </summary>
  public interface IConcSetupEN2023
  {
    /// <summary>
    /// Read-only here, so the interaction-diagram check method cannot be changed through this
    /// contract.
    /// </summary>
    IntDiagCheckMethod InteractionDiagramCheckType { get; }

    CrackedEvaluationScope CrackedEvaluationScope { get; set; }

    #region Partial factor

    /// <summary>
    /// When true, the code-defined value applies and EtaCC holds only a user override.
    /// </summary>
    bool EtaCCByCode { get; set; }
    double EtaCC { get; set; }

    #endregion

    #region Ultimate compressive strain

    /// <summary>
    /// Reference compressive strength : value recommended by the code = fck
    /// </summary>
    double FckRef { get; set; }

    /// <summary>
    /// Ktc (k1) : value recommended by the code = 76.
    /// </summary>
    double Ktc { get; set; }

    /// <summary>
    /// Ktt (k2) : value recommended by the code = 0.87.
    /// </summary>
    double Ktt { get; set; }

    #endregion

    #region Design ultimate strain in compression

    /// <summary>
    /// True if EpsilonUd is defined by code otherwise false.
    /// </summary>
    bool EpsilonUdByCode { get; set; }

    /// <summary>
    /// EpsilonUD
    /// </summary>
    double EpsilonUdUserValue { get; set; }

    /// <summary>
    /// Theta : Additional factor to take the effect of the form of stress block for the section.
    /// </summary>
    double Theta { get; set; }

    /// <summary>
    /// Ni
    /// </summary>
    double NiUserValue { get; set; }

    /// <summary>
    /// When true, Ni is taken from the code and NiUserValue is ignored.
    /// </summary>
    bool NiByCode { get; set; }

    #endregion

    #region Partial factors  

    /// <summary>
    /// Gamma S (γs)
    /// </summary>
    double GammaS { get; set; }

    /// <summary>
    /// Gamma C (γc) : value recommended by the code = 1.50
    /// Commentary citation : 2.4.2.4.
    /// </summary>
    double GammaC { get; set; }

    /// <summary>
    /// Gamma V (γv): value recommended by the code = 1.50
    /// Commentary citation : 2.4.2.4.1.
    /// </summary>
    double GammaV { get; set; }

    #endregion

    #region Reinf degradation ECEN

    /// <summary>
    /// Concrete and reinforcement tables share the type name TemperatureRecord in two namespaces,
    /// so the full name picks the concrete record here.
    /// </summary>
    IList<GALVENO.ApplicationSettings.FireDesign.ConcreteDegradationTableECEN.TemperatureRecord> ReductionFactorsForConcreteWithSiliceousAggregates { get; set; }

    IList<GALVENO.ApplicationSettings.FireDesign.ConcreteDegradationTableECEN.TemperatureRecord> ReductionFactorsForConcreteWithCalcareousAggregates { get; set; }

    double MaximumStressLevelAtTheBeginningOfThePlasticPlateauAtTemperature { get; set; }

    /// <summary>
    /// Class A and class B/C reinforcement take separate plateau stress limits and ultimate
    /// strains, so set both pairs.
    /// </summary>
    double MaximumStressLevelAtTheBeginningOfThePlasticPlateauAtTemperatureForReinforcementClassA { get; set; }

    double MaximumStressLevelAtTheBeginningOfThePlasticPlateauAtTemperatureForReinforcementClassBC { get; set; }

    double UltimateSteelStrainForReinforcementClassA { get; set; }

    double UltimateSteelStrainForReinforcementClassBC { get; set; }

    /// <summary>
    /// Full name needed because both imported namespaces declare TemperatureRecord; the
    /// reinforcement record type is meant here.
    /// </summary>
    IList<GALVENO.ApplicationSettings.FireDesign.ReinforcementDegradationTableECEN.TemperatureRecord> ReductionFactorHotRolledReinforcement {
      get; set;
    }
    IList<GALVENO.ApplicationSettings.FireDesign.ReinforcementDegradationTableECEN.TemperatureRecord>
        ReductionFactorColdWorkedReinforcement { get; set; }

    #endregion

  }
}
