using GALVENO.Analysis;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System;
using System.Collections.Generic;
using System.Linq;


namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
  public class MatDiagCreatorConcreteUlsFatigueInitialsEC2_2 : Ec2.MatDiagCreatorBaseECEN,
                                                                                IMatConcreteDiagramCreator
  {
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Setup of the calculation</param>
    public MatDiagCreatorConcreteUlsFatigueInitialsEC2_2(IConcSetupECEN setup) : base(setup)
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
    /// <param name="timeAxisIndex">phase for age</param>
    /// <param name="nonConformityInSection">Non conformity</param>
    /// <param name="temperature">Temperature in time</param>
    /// <returns>Stres stress diagram</returns>
    [Obsolete]
    public IStressStrainDiagram GetDiagramOld(IMaterial material, 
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
      // The material is set even when the age test fails and no points are added.
      diagram.Material = material;

      // Design values without NA
      double gammac = Setup.NA_2_4_2_4_1_gammac(CombinationType.StressLimitsFatigueInitial);
      // fck at the given age is read before the age test because alfaCc for this variant depends
      // on it.
      double fck_t = iMatConcrete.Fck_t(age,
                                        ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc,
                                        Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
      // Unlike the 92_1_1 variant, alfaCc is looked up from the age-dependent fck, so a young
      // concrete can get a different factor.
      double alfaCc = Setup.NA_3_1_6_1_alphacc_92_2(fck_t);

      // The limit of design compressive stress fcd should be chosen according to NDP, 
      // the recommended value is : fcd = alfaCc * fck / gammaC

      // --------------------------------------
      // Check age of concrete
      // Check material concrete
      if (TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(iMatConcrete, age, gammac, alfaCc, nonConformityInSection, ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc))
      {
        //  The values for fcd, εc1, εc2 and εc3 are obtained from those of fck  with:
        //   
        //   εc1 = 0.7 fck 0.31 ≤ 2.8  (% 0)
        //   εc2 = 2.0(% 0)
        //   εc3 = εc2n = 1.75(% 0)

        double stressMin = -iMatConcrete.Fcd_t(alfaCc, gammac, age, ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
        // Overwritten by each handled case; an unknown diagram type throws before the division.
        double strainMin = 0;

        // Parabola-rectangle ends at εc3 and the parabolic type at εc2, so E_eff is the secant to
        // the end point of the design curve.
        switch (iMatConcrete.DiagramType)
        {
          case ConcDiagramType.Parabola_Rectangle:
            strainMin = -iMatConcrete.Epsc3;
            break;
          case ConcDiagramType.Parabola_ParabolicPart:
            strainMin = -iMatConcrete.Epsc2;
            break;
          default:
            // No fallback strain exists for other diagram types, so they are rejected.
            throw new NotImplementedException();
        }

        // E-eff
        var E_eff = stressMin / strainMin; // E - effective

        // [MPa] 
        List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(3);
        // Example: fcd 17 MPa over εc2 0.002 gives E_eff 8500 MPa and end points at plus and minus
        // 4250 MPa.
        stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5 * E_eff));
        stressStrainPoints.Add(new StressStrainPoint(0, 0));
        stressStrainPoints.Add(new StressStrainPoint(0.5, 0.5 * E_eff));
        diagram.AddPoints(stressStrainPoints.GetEnumerator());
      }
      // No points are added when the combined age, gammac and alfaCc test fails.
      return diagram;

    }
    /// <summary>
    /// The GetDiagram method
    /// </summary>
    /// <param name="material">Material</param>
    /// <param name="depth">The depth of calculation</param>
    /// <param name="age">Age in days</param>
    /// <param name="creepCoefficient">creep coefficient for calculation of effective modulus</param>
    /// <param name="memberData">Concrete member</param>
    /// <param name="timeAxisIndex">phase for age</param>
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
      // The material is attached even to an empty result.
      diagram.Material = material;

      // Only the age is tested because the slope uses the mean modulus, not design factors.
      if (TestOfMaterialConcreteEC2_Age(iMatConcrete, age, nonConformityInSection, ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc))
      {
        // E-eff
        var E_eff = iMatConcrete.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

        // Moduli within 0.1 MPa of zero return the diagram without points.
        if (E_eff.IsZero(0.1))
          return diagram;

        // [MPa] 
        List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(3);
        // The strains of plus and minus 0.5 lie far outside the working range, so the line acts as
        // unbounded in both directions.
        stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5 * E_eff));
        stressStrainPoints.Add(new StressStrainPoint(0, 0));
        stressStrainPoints.Add(new StressStrainPoint(0.5, 0.5 * E_eff));
        diagram.AddPoints(stressStrainPoints.GetEnumerator());
      }
      return diagram;
    }

    #endregion

  }
}
