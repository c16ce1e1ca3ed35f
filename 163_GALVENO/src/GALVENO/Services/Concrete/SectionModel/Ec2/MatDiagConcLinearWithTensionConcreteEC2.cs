using GALVENO.Analysis;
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
  /// The MatDiagConcLinearWithTensionConcreteEC2 class
  /// </summary>
  public class MatDiagConcLinearWithTensionConcreteEC2 : Ec2.MatDiagCreatorBaseECEN,
                                                                                IMatConcreteDiagramCreator 
  {      
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Setup of the calculation</param>
    public MatDiagConcLinearWithTensionConcreteEC2(IConcSetupECEN setup) : base(setup)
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
      // The material is set before the age test, so a failed test still returns a diagram that
      // names its material.
      diagram.Material = material;

      // --------------------------------------
      // Check age of concrete
      // Check material concrete without gammac and alfaCc
      if (TestOfMaterialConcreteEC2_Age(iMatConcrete, age, nonConformityInSection, ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc))
      {
        // E-eff.
        var E_eff = Eceff(creepCoefficient, iMatConcrete, age);

        // Returns an empty diagram when the creep-reduced modulus is within 0.1 MPa of zero.
        if (E_eff.IsZero(0.1))
          return diagram;

        // 3 points - diagram start after 0,0
        // [MPa]
        List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(3);
        // Tension is carried at the same creep-reduced modulus as compression, with no strength
        // limit on the diagram.
        stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5*E_eff));
        stressStrainPoints.Add(new StressStrainPoint(0, 0));
        stressStrainPoints.Add(new StressStrainPoint(0.5, 0.5*E_eff));
        // Unlike the creator without tension, the third point makes the line continue into
        // positive strain.
        diagram.AddPoints(stressStrainPoints.GetEnumerator());
      }

      // Empty of points when the age test fails; the non-conformity is reported through
      // nonConformityInSection.
      return diagram;
    }

    #endregion
    
  }
}
