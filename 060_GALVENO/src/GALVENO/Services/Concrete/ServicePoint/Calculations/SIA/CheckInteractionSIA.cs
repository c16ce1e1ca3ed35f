/*
 * Runs the SIA interaction check for one section point and returns its result. Calculate delegates
 * to CalculateAccMethod and then attaches the result to the input parameter. CalculateAccMethod
 * chooses a calculation method from the member type and sends one ResULSInteractionSIA through the
 * inherited one-dimensional or two-dimensional routine. Unlike the crack-width check, it does not
 * refresh the cross-section state first and returns the result object without a final update step.
 */
using GALVENO.Common;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.Assistant;
using GALVENO.Services.Concrete.Check;
using GALVENO.Services.Concrete.ServicePoint.Results.Interaction;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Concrete.Services;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Concrete.SIA.Member;
using GALVENO.Services.Concrete.SIA.Result;
using GALVENO.Services.Concrete.SIA.Setup;
using GALVENO.Services.Concrete.SIA.UserInput;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Interaction;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Interaction.Common;
using GALVENO.Services.Concrete.ServicePoint.Dimensioning;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Stress;
using GALVENO.Services.Concrete.TransferDataToCalc;
using GALVENO.Services.Geometry2Concrete.ServicesGeometry2Concrete;
using GALVENO.Services.Setup.Concrete.SIA;
using System;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    /// <summary>
    /// This GUID is read through typeof(CheckInteractionSIA).GUID and used to tag each interaction
    /// result.
    /// </summary>
    [Guid("05AC1549-3592-4461-B9E9-6689C3590ABA")]
    public class CheckInteractionSIA : CheckInteractionBaseSIA, ICheck
    {
        public CheckInteractionSIA(IConcSetupSIA setup, IProjectDataConcreteSIA projectDataConcrete, ProjectData.IProjectData projectData, SectionModel.IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory) { }

        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            // The input receives the same result object that is returned.
            IResultCheckBase results = CalculateAccMethod(calcInputParam);
            calcInputParam.SetResult(results);
            return results;
        }

        public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            ResULSInteractionSIA result = new ResULSInteractionSIA(typeof(CheckInteractionSIA).GUID);
            // The default enum value is passed as the second argument to the member-type-based
            // selection.
            ConcreteCalculationMethod calculationMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam,
                default(ConcreteCalculationMethod));
            switch (calculationMethod)
            {
                case ConcreteCalculationMethod.Method_1:
                // Method_1 and Method_1p2 share the one-dimensional path, so both give the same
                // treatment here.
                case ConcreteCalculationMethod.Method_1p2:
                    {
                        Calculate1D(calcInputParam, result);
                        break;
                    }
                case ConcreteCalculationMethod.Method_2:
                    {
                        Calculate2D(calcInputParam, result);
                        break;
                    }
                // An unrecognized method throws, and Calculate then never attaches a result to the
                // input.
                default: throw new ArgumentNullException();
            }
            return result;
        }
    }
}
