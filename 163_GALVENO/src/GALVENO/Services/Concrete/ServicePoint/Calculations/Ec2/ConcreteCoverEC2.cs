/*
 * Builds the Eurocode 2 concrete cover check result for one calculation input. The result is
 * created with the limit value from the setup and filled by its own UpdateResults method.
 * Calculate wraps CalculateAccMethod and also stores the result on the input parameter.
 */
using System.Runtime.InteropServices;
using GALVENO.Concrete.Calculations;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Setup.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    [Guid("34C2A797-C437-4139-A3F3-8F05633081C7")]
    public class ConcreteCoverEC2 : CalculatorBaseEC2, ICheck
    {
        /// <summary>
        /// The base class receives a new ValidatorEC2 built from the same four dependencies that
        /// this constructor gets.
        /// </summary>
        public ConcreteCoverEC2(
            IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete,
            IProjectData projectData, IReinforcedSectModelFactory modelFactory)
            : base(setup, projectDataConcrete, projectData, modelFactory,
                    new ValidatorEC2(
                        setup, projectDataConcrete, projectData, modelFactory)
            )
        { }

        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            IResultCheckBase res = CalculateAccMethod(calcInputParam);

            // Only Calculate attaches the result to the input parameter, so direct callers of
            // CalculateAccMethod must store it themselves.
            calcInputParam.SetResult(res);

            return res;
        }

        public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            ResConcreteCoverEC2 tempRes = new ResConcreteCoverEC2(typeof(ConcreteCoverEC2).GUID)
            {
                LimitCheckValue = MySetup.LimitCheckValue
            };

            ConcreteCalculationMethod calcMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.Default);
            switch (calcMethod)
            {
                // Standard, Axial and Generic2DBending all take the same path; the member type
                // does not change how the result is filled.
                case ConcreteCalculationMethod.Standard:
                case ConcreteCalculationMethod.Axial:
                case ConcreteCalculationMethod.Generic2DBending:
                    return tempRes.UpdateResults(MySetup, NotInputCombination.Default);
                default: throw new System.ArgumentNullException();
            }
        }
    }
}
