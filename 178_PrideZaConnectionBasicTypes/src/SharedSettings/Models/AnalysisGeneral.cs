/*
 * Holds general analysis switches: the shared set has boolean toggles and a friction coefficient,
 * and the EN set has a concrete breakout check choice and a pretension factor. Each class carries
 * a KeyPrefix attribute, either Shared or EN.
 */
using PrideZa.SharedSettings.Attributes;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models;

[KeyPrefix("Shared")]
public sealed class AnalysisGeneral
{
    public bool StopAtLimitStrain { get; set; }
    public bool Member_StopAtLimitStrain { get; set; }
    public bool GeometricalNonlinearityForHollowSections { get; set; }
    public bool GeometricalNonlinearity { get; set; }
    public double FrictionCoefficientInSlipResistance { get; set; }
    public bool Detailing { get; set; }
    public bool LocalDeformationCheck { get; set; }
    public bool PlateAndWeldClashCheck { get; set; }
}

/// <summary>
/// Sealed, so EN options cannot be extended by subclassing; AnalysisEN references this class as its
/// AnalysisGeneral.
/// </summary>
[KeyPrefix("EN")]
public sealed class AnalysisGeneralEN
{
	public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }

    /// <summary>
    /// Characteristic coefficient according to ETAG [-]
    /// </summary>
    public double PretensionForceFactorK { get; set; }
}
