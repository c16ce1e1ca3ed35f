/*
 * Works out the crack-width limit and the effective tension height hc,eff for the EC2 annex C
 * crack-width check, overriding both in the EC2 base calculation. BS and NAC-recommended code
 * types read their limit from a setup table, CZ uses the base rule, and any other code type gives
 * no limit.
 */
using GALVENO.ProjectData;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.NonConformity;
using GALVENO.Analysis;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Setup;
using GALVENO.Services.MemberData.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
  /// <summary>
  /// EN 1992-1-1-2004 annex C
  /// </summary>
  public class SLSCrackWidthCalcBaseEC2_AnnexCZ : SLSCrackWidthCalcBaseEC2
  {
    public SLSCrackWidthCalcBaseEC2_AnnexCZ(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory) { }

    protected override double? LimCrackValue(ICalculationInputParam calcInputParam, IConcSetupECEN setup, CombinationType combinationType, EC2CodeType codeType, TableEc2_7_1N_AND_7_101N columnTable,
                                             bool calculationWk1, INonConformityInSection nonConformityInSection)
    {
      double? limCrack;
      switch (codeType)
      {
        case EC2CodeType.BS:
        case EC2CodeType.NACrecommended:
          IConcreteMemberDataEc2 md = calcInputParam.MemberData as IConcreteMemberDataEc2;
          // The table lookup is keyed by the member's exposure classes, code type, table column
          // and protection level. Its result is then scaled by the combination type and Kx of the
          // same member data.
          SetupTable_W_max limSetup = MySetup.Table_Wmax_Ec2(md.ExposureClassesData, codeType, columnTable, md.ProtectionLevel, null);
          if (limSetup != null)
            limCrack = limSetup.LimCrack(combinationType, Kx(calcInputParam.MemberData as IConcreteMemberDataEc2));
          else limCrack = null;
          break;
        case EC2CodeType.CZ:
          limCrack = base.LimCrackValue(calcInputParam, setup, combinationType, codeType, columnTable, calculationWk1, nonConformityInSection);
          break;
        default:
          limCrack = null;
          break;
      }
      return limCrack;
    }

    protected override double Calculation_hc_eff(double d, double h, double x, CombinationType combiType)
    {
      switch (combiType)
      {
        case CombinationType.Quasi_Permanent_Load:
        case CombinationType.LongTerm:
        case CombinationType.Frequent_Load:
          if (x < 0.25 * h)
          {
            // Example: h=500, d=450, x=100 (below 125) gives min(2.5·50=125, 250)=125.
            double d1 = 2.5 * (h - d);
            double h2 = h / 2;
            return (d1 < h2) ? d1 : h2;
          }
          break;
      }

      // Other combinations, and cases where x is at least h/4, use the tabulated hc,eff.
      return TablesEC2_1_1.Hcef(d, h, x);
    }
  }
}
