/*
 * Runs the SIA strut angle check for a service point. A calculation method is picked from the
 * member type, and only the one-dimensional methods are handed to the inherited Calculate1D
 * routine. Calculate also stores the result on the input.
 */
using System;
using System.Runtime.InteropServices;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Setup.Concrete.SIA;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    /// <summary>
    /// Read back through typeof(...).GUID to tag each result with this check.
    /// </summary>
    [Guid("E64397A2-4798-4007-BBC3-26581F05658D")]
    public class CheckStrutAngleSIA : CheckStrutAngleBaseSIA, ICheck
    {
        public CheckStrutAngleSIA(IConcSetupSIA setup, IProjectDataConcreteSIA projectDataConcrete, GALVENO.ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
        {

        }


        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            IResultCheckBase results = CalculateAccMethod(calcInputParam);
            calcInputParam.SetResult(results);
            return results;
        }


        public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            // Created before the method is chosen, then filled in place by Calculate1D.
            ResStrutAngleSIA result = new ResStrutAngleSIA(typeof(CheckStrutAngleSIA).GUID);

            // The member type decides the method, with Default as the value passed in.
            ConcreteCalculationMethod calculationMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.Default);
            switch (calculationMethod)
            {
                case ConcreteCalculationMethod.Calc1D:
                case ConcreteCalculationMethod.CalcSimple1D:
                    Calculate1D(calcInputParam, result);
                    break;
                // Any other method, including Default, throws, so no result is returned.
                default:
                    throw new ArgumentNullException();
            }

            return result;
        }
    }
}
