#region [ Using ]
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Math;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using Extension = GALVENO.Extension;
using GALVENO.StructModel.Libraries.Material.EN;

#endregion

namespace FireResistance
{
  /// <summary>
  /// Creates the reinforcement stress-strain diagram based on the design yield strength
  /// </summary>
  internal class DesignReinforcementDiagramCreator : MatDiagCreatorBaseECEN, GALVENO.Services.Concrete.SectionModel.IMatDiagramCreator
  {
    /// <summary>
    /// Create method of DesignReinforcementDiagramCreator
    /// </summary>
    /// <param name="base">Base setup base</param>
    public DesignReinforcementDiagramCreator(IConcSetupECEN @base)
      : base(@base)
    {
    }

    /// <summary>
    /// Creates the elastic-perfectly plastic diagram with the design yield strength
    /// </summary>
    /// <param name="material">The given material</param>
    /// <param name="temperature">Temperature - not used here, default value</param>
    /// <returns>The stress-strain diagram</returns>
    public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
    {
      // Any material that is not IMatReinforcementECEN gives null here, and CalcFyd below then
      // throws.
      var reinf = material as IMatReinforcementECEN;

      IStressStrainDiagram diagram = global::GALVENO.Services.Concrete.SectionModel.MatDiagCreatorHelper.GetDiagram();
      diagram.Material = material;
      //Design factor
      double gammaS = Setup.NA_2_4_2_4_1_gammaS(GALVENO.Analysis.CombinationType.Permanent);

      // The points are the five corners of the elastic-perfectly plastic curve, running from
      // tension to compression.
      var points = new List<StressStrainPoint>(5);

      //diagram

      //Modulus of elasticity [MPa]
      double E = material.E;

      //Yield design strength [MPa]
      double fyd = reinf.CalcFyd(gammaS);

      //decisive strain
      double decisiveStrain = fyd / E;
      // DecisiveStrain is the yield strain at design level. For example, fyd = 434.8 MPa and E =
      // 200000 MPa give about 0.00217.
      diagram.DecisiveStrain = decisiveStrain;

      //tension
      points.Add(new StressStrainPoint(-0.5, -fyd, StressStrainPointType.Auto));
      points.Add(new StressStrainPoint(-fyd / E, -fyd, StressStrainPointType.Auto));

      //zero
      points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Auto));

      //compression
      points.Add(new StressStrainPoint(fyd / E, fyd, StressStrainPointType.Auto));
      // Beyond yield the stress stays at fyd up to a strain of 0.5 on each side, so no hardening
      // branch is modelled.
      points.Add(new StressStrainPoint(0.5, fyd, StressStrainPointType.Auto));

      diagram.AddPoints(points.GetEnumerator());

      return diagram;
    }

  }
}
