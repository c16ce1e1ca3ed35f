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
  /// The MatDiagConcLinearStressLongCreatorEC2 class
  /// </summary>
  public class MatDiagConcLinearStressLongCreatorEC2 : Ec2.MatDiagCreatorBaseECEN,
                                                                                IMatConcreteDiagramCreator
  {   
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Setup of the calculation</param>
    public MatDiagConcLinearStressLongCreatorEC2(IConcSetupECEN setup) : base(setup)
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
      // No age test runs here, so a diagram is built at any age and no non-conformity is reported.
      diagram.Material = material;

      // E-eff.
      var E_eff = Eceff(creepCoefficient, iMatConcrete, age);

      // fctm.fl
      var fctm_fl = iMatConcrete.Fctm_fl_t(depth, age,Setup.StressLimit_TypeFctm, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

      // fck
      var fck_t = iMatConcrete.Fck_t(age, 
                                    ignoreTestOfMaterialConcreteEc2AgeGammaCAlfaCc, 
                                    Setup.NA_3_1_2_6_NCI_HighStrengthConcrete())
                  * Setup.NA_7_2_2_K2();

      // The check comes after fctm,fl and fck are read, and returns before the divisions below so
      // no limit is computed from a zero modulus.
      if (E_eff.IsZero(0.1))
        return diagram;

      // [MPa] 
      List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(2);
      // The list is sized for two but receives three points; it simply grows. The symmetric line
      // carries the creep-reduced modulus.
      stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5*E_eff));
      stressStrainPoints.Add(new StressStrainPoint(0, 0));
      stressStrainPoints.Add(new StressStrainPoint(0.5, 0.5*E_eff));
      diagram.AddPoints(stressStrainPoints.GetEnumerator());

      // The tensile limit is the flexural tensile strength fctm,fl. Example: fctm,fl 3.5 MPa over
      // E_eff 15000 MPa gives a strain limit of about 0.000233.
      diagram.MaxStrain = fctm_fl / E_eff;   // [-]
      diagram.MaxStress = fctm_fl;           // [MPa]

      // The compressive limit is fck(t) times k2. Example: 30 MPa × 0.6 = 18 MPa over 15000 MPa
      // gives a strain of -0.0012.
      diagram.MinStrain = -fck_t / E_eff;    // [-]
      diagram.MinStress = -fck_t;            // [MPa]

      return diagram;
    }

    #endregion

  }
}
