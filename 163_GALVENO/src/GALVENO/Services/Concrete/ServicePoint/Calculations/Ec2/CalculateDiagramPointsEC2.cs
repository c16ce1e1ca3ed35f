/*
 * Computes diagram points for a concrete member check under the EC2 setup. Calculate runs the work
 * and attaches the result to the input parameter. CalculateAccMethod chooses a calculation method
 * from the input, then hands the base-class project data, model factory, setup and validator to an
 * EC2 diagram-point calculator. That calculator fills one ResDiagramPoints object.
 */
using System.Runtime.InteropServices;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Analysis;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete;
using GALVENO.Services.Setup.Concrete;
using Results = GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Results.Checks;
using GALVENO.ProjectData;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// The fixed Guid also tags each result, because typeof(CalculateDiagramPointsEC2).GUID returns
    /// it.
    /// </summary>
    [ComVisible(true), Guid("60AA3B73-9DAE-45B6-8DF1-D6DD61228AEF")]
    public class CalculateDiagramPointsEC2 : CalculatorBaseEC2, ICheck
    {
        #region methods

        /// <summary>
        /// Builds a ValidatorEC2 from the same four arguments and passes it to the base class, so
        /// the checks run against the setup and project data the calculator uses.
        /// </summary>
        public CalculateDiagramPointsEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete,
        IProjectData projectData, IReinforcedSectModelFactory modelFactory)
            : base(setup, projectDataConcrete, projectData, modelFactory, new GALVENO.Concrete.Calculations.ValidatorEC2(setup, projectDataConcrete,
                projectData, modelFactory))
        {
        }

        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            IResultCheckBase res = CalculateAccMethod(calcInputParam);
            // Stores the result on the input before returning it, so the caller and the input
            // parameter hold the same object.
            calcInputParam.SetResult(res);
            return res;
        }

        public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            CalculateDiagramPointsBase cA = new CalculateDiagramPointsBaseEC2();

            ResDiagramPoints resDiagramPoints = new ResDiagramPoints(typeof(CalculateDiagramPointsEC2).GUID);
            // The method depends on the member type carried by the input, with Default passed as
            // the second argument.
            ConcreteCalculationMethod calculationMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.Default);
            switch (calculationMethod)
            {
                case ConcreteCalculationMethod.Method1D:
                    cA.Calculate1DStandard(calcInputParam, MyProjectDataConcreteBase, ModelFactory, MySetup, MyValidator, resDiagramPoints);
                    break;

                case ConcreteCalculationMethod.StageConstruction:
                cA.Calculate1DStage(calcInputParam, MyProjectDataConcreteBase, ModelFactory, MySetup, MyValidator, resDiagramPoints);
                break;

                case ConcreteCalculationMethod.Method2D:
                    // Only the 2D path needs slab dimensioning forces, and they are built for ULS
                    // combinations.
                    var slabDimForces = new SlabDimForcesEC2(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory, CombinationType.ULS);
                    cA.Calculate2D(calcInputParam, slabDimForces, MyProjectDataConcreteBase, ModelFactory, MySetup, MyValidator, resDiagramPoints);
                    break;

                default:
                    // Any method value other than the three handled cases throws here.
                    throw new System.ArgumentNullException();
            }

            return resDiagramPoints;
        }

        #endregion methods
    }
}
