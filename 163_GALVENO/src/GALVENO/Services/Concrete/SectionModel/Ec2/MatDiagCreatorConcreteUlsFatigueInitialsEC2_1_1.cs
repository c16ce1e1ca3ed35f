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
  /// <summary>
  /// The MatDiagCreatorConcreteUlsFatigueInitialsEC2_1_1 class
  /// </summary>
  public class MatDiagCreatorConcreteUlsFatigueInitialsEC2_1_1 : Ec2.MatDiagCreatorBaseECEN,
                                                                                IMatConcreteDiagramCreator
  {
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Setup of the calculation</param>
    public MatDiagCreatorConcreteUlsFatigueInitialsEC2_1_1(IConcSetupECEN setup) : base(setup)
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
      // The diagram carries its material even when the age check fails and no points are added, so
      // callers get an empty diagram rather than null.
      diagram.Material = material;

      // Design values without NA
      double gammac = Setup.NA_2_4_2_4_1_gammac(CombinationType.StressLimitsFatigueInitial);
      // The alphacc used here does not depend on the concrete strength, unlike the 92_2 variant,
      // which takes fck at the given age.
      double alfaCc = Setup.NA_3_1_6_1_alphacc_92_1_1();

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
        // Stays zero only if the switch is skipped; every handled diagram type overwrites it and
        // any other type throws.
        double strainMin = 0.0;

        // The secant modulus is taken to the end of the design curve: the εc3 point for the
        // parabola-rectangle type and the εc2 point for the parabolic type.
        switch (iMatConcrete.DiagramType)
        {
          case ConcDiagramType.Parabola_Rectangle:
            strainMin = -iMatConcrete.Epsc3;
            break;
          case ConcDiagramType.Parabola_ParabolicPart:
            strainMin = -iMatConcrete.Epsc2;
            break;
          default:
            // Only the two diagram types above are supported; a new ConcDiagramType reaching this
            // creator stops the calculation here.
            throw new NotImplementedException();
        }

        // E-eff
        var E_eff = stressMin / strainMin;

        // [MPa] 
        List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(3);
        // The three points span strains of plus and minus 0.5, far past any real strain, so the
        // line behaves as unbounded. Example: fcd 20 MPa over εc3 0.00175 gives E_eff of about
        // 11429 MPa and a point at (-0.5, -5714).
        stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5 * E_eff));
        stressStrainPoints.Add(new StressStrainPoint(0, 0));
        stressStrainPoints.Add(new StressStrainPoint(0.5, 0.5 * E_eff));
        diagram.AddPoints(stressStrainPoints.GetEnumerator());
      }

      // Returned with no points when the material fails the age, gammac and alfaCc test; the
      // non-conformity is then reported through nonConformityInSection.
      return diagram;

    }
    #endregion

    #region Public methods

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
      // The material is set before the age test so that an empty diagram still names its material.
      diagram.Material = material;

      // Only the age is tested here; gammac and alfaCc are not checked because the slope is the
      // mean modulus and not a design strength.
      if (TestOfMaterialConcreteEC2_Age(iMatConcrete, age, nonConformityInSection, ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc))
      {
        // E-eff
        var E_eff = iMatConcrete.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

        // A modulus below 0.1 MPa counts as zero and leaves the diagram without points, so a flat
        // line is never built.
        if (E_eff.IsZero(0.1))
          return diagram;

        // [MPa] 
        List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(3);
        // The symmetric points give the same stiffness in tension and compression, with no
        // strength limit set on the diagram.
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
