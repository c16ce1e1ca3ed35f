using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
  /// <summary>
  /// The MatDiagConcLinearWithOutTensionConcreteEC2 class
  /// </summary>
  public class MatDiagConcLinearWithOutTensionConcreteEC2 : Ec2.MatDiagCreatorBaseECEN,
                                                                                IMatConcreteDiagramCreator                                                                    { 
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Setup of the calculation</param>
    public MatDiagConcLinearWithOutTensionConcreteEC2(IConcSetupECEN setup) : base(setup)
    {
    }

    #endregion

    #region public methods

    /// <summary>
    /// The GetDiagram method
    /// </summary>
    /// <param name="material">Material</param>
    /// <param name="depth">The depth of calculation</param>
    /// <param name="age">Age in days</param>
    /// <param name="creepCoefficient">creep coefficient for calculation of effective modulus</param>
    /// <param name="memberData">Concrete member</param>
    /// <param name="timeAxisIndex">Phase for age</param>
    /// <param name="nonConformityInSection">Non conformity</param>
    /// <param name="temperature">Temperature in time</param>
    /// <returns>Stres stress diagram</returns>
    public IStressStrainDiagram GetDiagram(IMaterial material, 
                                               double depth, 
                                               double age, 
                                               double creepCoefficient, 
                                               IConcreteMemberData memberData, 
                                               int timeAxisIndex,
                                               NonConformityInSection nonConformityInSection,
                                               double? temperature = null)
    {
      // check element for step in hour age at the day 3
      var ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) == true;
     
      // Get IMatConcrete interface  
      IMatConcreteECEN iMatConcrete = material as IMatConcreteECEN;

      // Diagram
      IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram(); // diagram

      // --------------------------------------
      // Check age of concrete
      // Check material concrete without gammac and alfaCc
      if (TestOfMaterialConcreteEC2_Age(iMatConcrete, age, nonConformityInSection, ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc))
      {
        // The material is set only when the age test passes, unlike the other creators, so a
        // failed test returns a diagram without a material.
        diagram.Material = material;

        // E-eff.
        var E_eff = Eceff(creepCoefficient, iMatConcrete, age);

        // A modulus within 0.1 MPa of zero leaves the diagram with a material but no points.
        if (E_eff.IsZero(0.1))
          return diagram;

        // 2 points - diagram start after 0,0
        // [MPa] 
        List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(2);
        // No tensile branch is added, so the diagram stops at the origin and concrete carries no
        // tension.
        stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5*E_eff));
        stressStrainPoints.Add(new StressStrainPoint(0, 0));
        // Two points only; any behaviour for positive strain depends on how the diagram treats
        // strains past its last point.
        diagram.AddPoints(stressStrainPoints.GetEnumerator());
      }

      return diagram;

    }

    #endregion

  }
}
