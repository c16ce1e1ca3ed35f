/*
 * Runs the redistribution check for one calculation input. Calculate delegates to
 * CalculateAccMethod and then stores the result on the input parameter. CalculateAccMethod picks
 * the calculation method from the member type. For 1D it creates a calculator that matches the
 * national annex and lets that calculator fill the result. For 2D it records a non-conformity
 * instead of computing anything. Every result passes through UpdateResults with the setup before
 * it is returned.
 */
using GALVENO.Concrete.Calculations;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using System;
using System.Runtime.InteropServices;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.NonConformity;
using GALVENO.ProjectData;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;

[Guid("9FFE1CFE-025B-4451-9D46-E09D968E7873")]
public class CheckRedistributionEC2 : CalculatorBaseEC2, ICheck
{
    public CheckRedistributionEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
        : base(setup, projectDataConcrete, projectData, modelFactory, new ValidatorEC2(setup, projectDataConcrete, projectData, modelFactory))
    {
    }

    /// <summary>
    /// Returns calculation class based on national annex code.
    /// </summary>
    private CheckRedistributionBaseEC2 GetCalculator()
    {
        CheckRedistributionBaseEC2 calculator = null;
        // The DIN subclass is chosen only for the German annex code. Every other annex code gets
        // the base calculator.
        if (MySetup.AnnexCode == NationalAnnexCode.AnnexDIN129EC12c2011Germany)
        {
            calculator = new CheckRedistributionBaseEC2_AnnexDIN(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
        }
        else
        {
            calculator = new CheckRedistributionBaseEC2(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
        }

        return calculator;
    }

    public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
    {
        IResultCheckBase result = CalculateAccMethod(calcInputParam);
        // The result is stored on the input before it is returned, so callers can read it from
        // either place.
        calcInputParam.SetResult(result);
        return result;
    }

    public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
    {
        ResULSRedistributionEC2 result = new ResULSRedistributionEC2(typeof(CheckRedistributionEC2).GUID, MySetup.AnnexCode);
        // Automatic is passed as the requested method, which leaves the choice to the member type
        // of calcInputParam.
        ConcreteCalculationMethod methodToCalc = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.Automatic);

        switch (methodToCalc)
        {
            case ConcreteCalculationMethod.Method1D:
                // Each call creates a new calculator that writes into the shared result object.
                GetCalculator().Calculate1DStandard(calcInputParam, result);
                break;
            case ConcreteCalculationMethod.Method2D:
                // On the 2D path no redistribution is computed. A single combination result
                // carries the non-conformity that is looked up by the GUID of
                // RedistributionStageOfCrossSection.
                ResULSRedistributionOneCombiEC2 oneCombiResult = new ResULSRedistributionOneCombiEC2();

                INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(RedistributionStageOfCrossSection).GUID).GetNonConformity();

                oneCombiResult.NonConformityInSection.AddNonConformity(nonConformity);
                result.AddOneCombiResult(oneCombiResult);
                break;
            case ConcreteCalculationMethod.MethodWallShearJoint:
                throw new NotImplementedException();
            default:
                throw new ArgumentNullException();
        }

        return result.UpdateResults(MySetup);
    }
}
