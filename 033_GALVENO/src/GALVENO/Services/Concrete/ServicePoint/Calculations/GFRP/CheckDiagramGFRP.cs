/*
 * Runs the GFRP diagram capacity check for one input and records the result on that input.
 * Calculate calls CalculateAccMethod, which selects a calculation method from the input. It passes
 * a new ResULSDiagramCapacityGFRP to the inherited standard or staged 1D routine, which fills the
 * result in place. Any other method value throws.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.GFRP
{
	using GALVENO.Results.Checks;
	using GALVENO.Services.Concrete;
	using GALVENO.Services.Concrete.GFRP;
	using GALVENO.Services.Concrete.ServicePoint.Results;
	using GALVENO.Services.Concrete.ServicePoint.Results.GFRP;
	using GALVENO.Services.Concrete.SectionModel;
	using GALVENO.Services.Setup.Concrete.GFRP;
	using System;

	public class CheckDiagramGFRP : CheckDiagramBaseGFRP, ICheck
	{
		#region constructor
		public CheckDiagramGFRP(IConcSetupGFRP setup, IProjectDataConcreteGFRP projectDataConcrete, GALVENO.ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory)
			: base(setup, projectDataConcrete, projectData, modelFactory)
		{
		}
		#endregion

		#region public methods
		public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
		{
			IResultCheckBase res = CalculateAccMethod(calcInputParam);
			// Storing the result on the input before returning it means the input and the caller
			// point at the same result object.
			calcInputParam.SetResult(res);
			return res;
		}

		public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
		{
			ResULSDiagramCapacityGFRP res = new ResULSDiagramCapacityGFRP(typeof(CheckDiagramGFRP).GUID);

			// Only Standard1D and Staged1D reach the return statement. Df2D and any unmatched
			// value throw instead.
			ConcreteCalculationMethod calcMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, default(ConcreteCalculationMethod));
			switch (calcMethod)
			{
				case ConcreteCalculationMethod.Standard1D:
					Calculate1DStandard(calcInputParam, res);
					break;
				case ConcreteCalculationMethod.Staged1D:
					Calculate1DStage(calcInputParam, res);
					break;
				case ConcreteCalculationMethod.Df2D:
					throw new NotImplementedException();
				default:
					throw new ArgumentNullException();
			}

			return res;
		}
		#endregion
	}
}
