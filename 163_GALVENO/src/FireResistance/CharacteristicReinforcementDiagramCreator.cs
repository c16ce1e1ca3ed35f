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
  /// Creates the reinforcement stress-strain diagram based on the characteristic yield strength
  /// </summary>
  internal class CharacteristicReinforcementDiagramCreator : MatDiagCreatorBaseECEN, GALVENO.Services.Concrete.SectionModel.IMatDiagramCreator
  {
    /// <summary>
    /// Create method of CharacteristicReinforcementDiagramCreator
    /// </summary>
    /// <param name="base">Base setup base</param>
    public CharacteristicReinforcementDiagramCreator(IConcSetupECEN @base)
      : base(@base)
    {
    }
    /// <summary>
    /// Creates the elastic-perfectly plastic diagram with the characteristic yield strength
    /// </summary>
    /// <param name="material">The given material</param>
    /// <param name="temperature">Temperature - not used here, default value</param>
    /// <returns>The stress-strain diagram</returns>
    public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
    {
      // The cast yields null for a material that is not IMatReinforcementECEN, and reading Fyk
      // below then throws.
      var reinf = material as IMatReinforcementECEN;

      IStressStrainDiagram diagram = global::GALVENO.Services.Concrete.SectionModel.MatDiagCreatorHelper.GetDiagram();
      diagram.Material = material;

      var points = new List<StressStrainPoint>(5);

      //diagram

      //Modulus of elasticity [MPa]
      double E = material.E;

      //Yield characteristic strength [MPa]
      double fyk = reinf.Fyk;

      //decisive strain
      diagram.DecisiveStrain = fyk / E;

      //tension
      points.Add(new StressStrainPoint(-0.5, -fyk, StressStrainPointType.Auto));
      // Sign convention: negative strain and stress are tension, positive are compression, so the
      // diagram is symmetric about the origin.
      points.Add(new StressStrainPoint(-fyk / E, -fyk, StressStrainPointType.Auto));

      //zero
      points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Auto));

      //compression
      points.Add(new StressStrainPoint(fyk / E, fyk, StressStrainPointType.Auto));
      // The plateau runs out to a strain of 0.5, far past any real strain, so lookups never fall
      // off the end. For example, fyk = 500 MPa and E = 200000 MPa give a yield strain of 0.0025.
      points.Add(new StressStrainPoint(0.5, fyk, StressStrainPointType.Auto));

      // The points go in ascending strain order, from -0.5 up to 0.5.
      diagram.AddPoints(points.GetEnumerator());

      return diagram;
    }

  }
}
