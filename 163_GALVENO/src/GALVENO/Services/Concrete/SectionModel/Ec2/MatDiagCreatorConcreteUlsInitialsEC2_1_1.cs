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
  /// The MatDiagCreatorConcreteUlsInitialsEC2_1_1 class
  /// </summary>
  public class MatDiagCreatorConcreteUlsInitialsEC2_1_1 : Ec2.MatDiagCreatorBaseECEN,
                                                                                IMatConcreteDiagramCreator
  {
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Setup of the calculation</param>
    public MatDiagCreatorConcreteUlsInitialsEC2_1_1(IConcSetupECEN setup) : base(setup)
    {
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
      // The material is set before any early exit, so a diagram that fails the test still carries
      // it.
      diagram.Material = material;

      // Design values without NA
      double gammac = Setup.NA_2_4_2_4_1_gammac(CombinationType.StressLimitsInitial);
      // This alphacc does not depend on strength; the gammac comes from the initial stress-limit
      // combination, not the fatigue one.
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
        // Each supported type overwrites this; any other type throws before E_eff is divided.
        double strainMin = 0;

        // E_eff is the secant from the origin to the design curve end: εc3 for parabola-rectangle,
        // εc2 for the parabolic type.
        switch (iMatConcrete.DiagramType)
        {
          case ConcDiagramType.Parabola_Rectangle:
            strainMin = -iMatConcrete.Epsc3;
            break;
          case ConcDiagramType.Parabola_ParabolicPart:
            strainMin = -iMatConcrete.Epsc2;
            break;
          default:
            throw new NotImplementedException();
        }

        // E-eff
        var E_eff = stressMin / strainMin; // E - effective

        // [MPa] 
        List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(3);
        // Example: fcd 20 MPa over εc3 0.00175 gives E_eff of about 11429 MPa.
        stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5 * E_eff));
        stressStrainPoints.Add(new StressStrainPoint(0, 0));
        stressStrainPoints.Add(new StressStrainPoint(0.5, 0.5 * E_eff));
        diagram.AddPoints(stressStrainPoints.GetEnumerator());
      }

      // Empty of points if the age, gammac and alfaCc test reports a non-conformity.
      return diagram;

    }

    #endregion
  }
}
