using GALVENO.Analysis;
using GALVENO.BasicTypes;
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
  /// The MatDiagConcLinearStressShortCreatorEC2
  /// </summary>
  public class MatDiagConcLinearStressShortCreatorEC2 : Ec2.MatDiagCreatorBaseECEN,
                                                                                IMatConcreteDiagramCreator
  {
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Setup of the calculation</param>
    public MatDiagConcLinearStressShortCreatorEC2(IConcSetupECEN setup) : base(setup)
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
      // Like the long-term creator, no age test runs, so no non-conformity is raised here.
      diagram.Material = material;

      // E-cm.
      var Ecm_t = iMatConcrete.Ecm_t(age, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

      // fctm.fl
      var fctm_fl = iMatConcrete.Fctm_fl_t(depth, age, Setup.StressLimit_TypeFctm, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

      // fck
      var fck_t = iMatConcrete.Fck_t(age, ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete())
                  * Setup.NA_7_2_2_K2();

      // Returns before the divisions below when the mean modulus is within 0.1 MPa of zero.
      if (Ecm_t.IsZero(0.1))
        return diagram;
  
      List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(2);
      // The short-term line uses the mean modulus Ecm(t) with no creep reduction, so it is stiffer
      // than the long-term one.
      stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5 * Ecm_t));
      stressStrainPoints.Add(new StressStrainPoint(0, 0));
      stressStrainPoints.Add(new StressStrainPoint(0.5, 0.5 * Ecm_t));
      diagram.AddPoints(stressStrainPoints.GetEnumerator());
      // Example: fctm,fl 3.5 MPa over Ecm 33000 MPa gives a tensile strain limit of about
      // 0.000106.
      diagram.MaxStrain = fctm_fl / Ecm_t;   // [-]
      diagram.MaxStress = fctm_fl;           // [MPa]

      // Example: fck 30 MPa × k2 0.6 = 18 MPa over 33000 MPa gives a compressive strain limit of
      // about -0.000545.
      diagram.MinStrain = -fck_t / Ecm_t;    // [-]
      diagram.MinStress = -fck_t;            // [MPa]

      return diagram;
    }

    #endregion

  }
}
