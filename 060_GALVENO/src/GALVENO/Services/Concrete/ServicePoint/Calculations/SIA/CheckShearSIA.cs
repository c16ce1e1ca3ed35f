/*
 * Runs the SIA shear check for one calculation input. It creates a shear result tagged with this
 * class's Guid, picks a calculation method from the input's member type, and passes the input and
 * that same result object to Calculate1D or Calculate2D. The result is then returned. Calculate
 * wraps this and also stores the result on the input. Method values other than the three handled
 * ones raise an exception before any result is stored.
 */
using System;
using System.Runtime.InteropServices;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Setup.Concrete.SIA;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    /// <summary>
    /// Check for common methods of Shear checks in SIA codes. Calculation classes are STD::Services::Concrete::ServicePoint::Calculations.
    /// </summary>
	[Guid("E870CCED-438A-4F33-81F8-34E246EA0807")]
    public class CheckShearSIA : CheckShearBaseSIA, ICheck
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="setup">GALVENO::Services::Setup::Concrete::SIA::ConcSetupSIA</param>
        /// <param name="projectDataConcrete">GALVENO::Services::Concrete::SIA::IProjectDataConcreteSIA</param>
        /// <param name="projectData">GALVENO::ProjectData::IProjectData</param>
        /// <param name="modelFactory">GALVENO::Services::Concrete::SectionModel::IReinforcedSectModelFactory</param>
        public CheckShearSIA(IConcSetupSIA setup,
            IProjectDataConcreteSIA projectDataConcrete,
            GALVENO.ProjectData.IProjectData projectData,
            IReinforcedSectModelFactory modelFactory) 
            : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        #region ISTDCalculationMethod Members

        /// <summary>
        /// Calculates results
        /// </summary>
        /// <returns>GALVENO::Results::Checks::IResultCheckBase</returns>
        /// <param name="calcInputParam">GALVENO::Services::Concrete::ICalculationInputParam. </param>
        /// <exception cref="ArgumentNullException">If the ConcreteCalculationMethod is not defined. </exception>
        public GALVENO.Results.Checks.IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            // All the work is done here; if no supported method is selected, this call throws and
            // SetResult is never reached.
            GALVENO.Results.Checks.IResultCheckBase res = this.CalculateAccMethod(calcInputParam);

            // The result is attached to the input so that code holding the input can read it; the
            // same object is also returned.
            calcInputParam.SetResult(res);

            return res;
        }

       #endregion

        #region

        /// <summary>
        /// Calculates results
        /// </summary>
        /// <returns>GALVENO::Results::Checks::IResultCheckBase</returns>
        /// <param name="calcInputParam">GALVENO::Services::Concrete::ICalculationInputParam. </param>
        /// <exception cref="ArgumentNullException">If the ConcreteCalculationMethod is not defined. </exception>
        public GALVENO.Results.Checks.IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            // The result carries the Guid attribute value of this class, which identifies the
            // check that produced it.
            ServicePoint.Results.SIA.ResULSShearSIA resULSShear = new ServicePoint.Results.SIA.ResULSShearSIA(typeof(CheckShearSIA).GUID);

            // The method is chosen from the input's member type, and Undefined is passed as the
            // fallback value.
            ServicePoint.Results.ConcreteCalculationMethod calcMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, Results.ConcreteCalculationMethod.Undefined);

            switch (calcMethod)
            {
                // Plain 1D and 1D envelope methods take the same calculation path.
                case Results.ConcreteCalculationMethod.Equation1D:
                    Calculate1D(calcInputParam, resULSShear);
                    break;
                case Results.ConcreteCalculationMethod.Equation1DEnvelope:
                    Calculate1D(calcInputParam, resULSShear);
                    break;
                case Results.ConcreteCalculationMethod.Equation2D:
                    Calculate2D(calcInputParam, resULSShear);
                    break;
				// Any other value, including Undefined, ends here with the ArgumentNullException
				// listed in the documentation above.
				default:
                    throw new ArgumentNullException();
            }
            
            return resULSShear;
        }

        #endregion
    }
}
