using System;
using System.Runtime.InteropServices;
using GALVENO.ProjectData;
using GALVENO.Services.Concrete.ServicePoint.Geometry.SIA;
using GALVENO.Services.Concrete.ServicePoint.LoadCases.SIA;
using GALVENO.Results.PartialSafeties;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Concrete.SIA;
using CI.Setup.Concrete.SIA;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.Results.Sections;

using CI.Types.Mathematics;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    /// <summary>
    /// Service implementing the <see cref="ICheck"/> interface.
    /// For calculation of reinforced torsion in SIA264.
    /// </summary>
    [Guid("05DF4FA1-8561-4980-88A7-9E12EE5FC63B")]
    public class CheckTorsionSIA : CheckTorsionBaseSIA, ICheck
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of the <see cref="CheckTorsionSIA"/> class.
        /// </summary>
        /// <param name="setup">Concrete setup for SIA.</param>
        /// <param name="projectDataConcrete">Object containing project-specific data of the concrete calculations.</param>
        /// <param name="projectData">Project data.</param>
        /// <param name="modelFactory">Factory of reinforced section models.</param>
        public CheckTorsionSIA(IConcSetupSIA setup, IProjectDataConcreteSIA projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
            : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        #endregion Constructors

        /// <summary>
        /// Runs the check and stores the result on the input before returning it, so callers
        /// reading the input see the same object as the return value.
        /// </summary>
        public IResultCheckBase Calculate(GALVENO.Services.Concrete.ICalculationInputParam calcInputParam)
        {
            IResultCheckBase result = CalculateAccMethod(calcInputParam);
            // This call is skipped when the method selection throws, so the input keeps no result
            // for rejected member types.
            calcInputParam.SetResult(result);
            return result;
        }

        /// <summary>
        /// Performs the torsion calculation (SIA 264).
        /// </summary>
        /// <param name="calcInputParam">Calculation input.</param>
        /// <returns>The result of calculation.</returns>
        public IResultCheckBase CalculateAccMethod(Concrete.ICalculationInputParam calcInputParam)
        {
            // The result is tagged with this class's Guid attribute, so it stays tied to this
            // check type.
            ResULSTorsionSIA result = new ResULSTorsionSIA(typeof(CheckTorsionSIA).GUID);

            // Method depends on system line's member type.
            ConcreteCalculationMethod calculationMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.NotAssigned);

            // The method comes from the member type; only the two 1D variants are handled, and
            // every other result, including NotAssigned, ends in an exception.
            switch (calculationMethod)
            {
                case ConcreteCalculationMethod.Calc1D:
                    Calculate1D(calcInputParam, result);
                    break;

                // A beam with a shell runs the same one-dimensional check as a plain beam, so both
                // cases fill the result the same way.
                case ConcreteCalculationMethod.Calc1Dwith2DShell:
                    Calculate1D(calcInputParam, result);
                    break;

                default:
                    throw new ArgumentNullException();
            }

            return result;
        }
    }
}
