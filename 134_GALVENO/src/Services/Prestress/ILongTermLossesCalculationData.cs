/*
 * Groups the inputs for a tendon's long-term loss calculation in one mutable object: tendon area,
 * short-term losses, prestressing steel material and position, the reinforced section with its
 * model and characteristics, a creep and shrinkage coefficient calculator, and stresses. It
 * declares only settable properties, so callers fill every value before handing it on.
 */
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Prestress;

/// <summary>
/// Represents the input data for calculating the long-term losses of a tendon.
/// </summary>
public interface ILongTermLossesCalculationData
{
    #region Properties
    double T { get; set; }

    double T0 { get; set; }
    double Tg1 { get; set; }
    double Ts { get; set; }
    double RH { get; set; }

    double TendonArea { get; set; }

    /// <summary>
    /// Short-term losses of the tendon, as the type name indicates.
    /// </summary>
    IShortTermLosses TendonSTL { get; set; }

    IMatPrestressSteel TendonMaterial { get; set; }

    IdaComPoint2D TendonPosition { get; set; }

    IReinforcedSection ReinforcedSection { get; set; }

    IReinforcedSectModel ReinforcedSectModel { get; set; }

    ISectModelCalcChar CssCharacteristics { get; set; }

    /// <summary>
    /// Supplied by the caller, so the coefficient calculation can be swapped without changing this
    /// contract.
    /// </summary>
    ICreepAndShrinkageCoeffCalculator CreepAndShrinkageCoeffCalculator { get; set; }

    /// <summary>
    /// The explicit public modifier matches the default accessibility of interface members.
    /// </summary>
    public bool UseGammalt { get; set; }

    double Sigma_cQPt0 { get; set; }

    double Sigma_cQPg1 { get; set; }

    double Sigma_cETg1 { get; set; }
    #endregion
}
