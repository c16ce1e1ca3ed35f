using System;
using System.Collections.Generic;
using GALVENO.Services.Concrete.ReinforcedSection;

namespace GALVENO.Services.MemberData.Concrete.SIA;

/// <summary>
/// Interface that defines the data structure for calculating the alternative torsion for tapered cross-section
/// according to SIA262.
/// </summary>
public interface IAlternativeTorsionTaperedCssSIA: IAlternativeTorsionTaperedCss, ICloneable
{
    #region Properties

    /// <summary>
    /// List of stirrups effective for torsion calculation in left part of the checked member.
    /// </summary>
    IList<IReinfSectPointBase> EffTorsionStirrupPoints { get; set; }

    /// <summary>
    /// Data structure that contains specific parameters related to torsion for the calculation.
    /// This structure holds torsion-specific calculation data including effective longitudinal reinforcements,
    /// stirrups, and other related parameters.
    /// </summary>
    IAlternativeTorsionCss TorsionCssData { get; set; }

    /// <summary>
    /// Contains information about the inscribed circle for torsional calculations
    /// in SIA (Swiss Society of Engineers and Architects) structural analysis.
    /// </summary>
    IAlternativeInscribeCircle InscribeCircleData { get; set; }

    #endregion
}
