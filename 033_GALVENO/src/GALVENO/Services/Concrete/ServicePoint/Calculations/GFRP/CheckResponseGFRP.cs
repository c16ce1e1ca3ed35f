/*
 * Runs the GFRP response check for one input and records the outcome on that input.
 * CalculateAccMethod selects a calculation method from the input and lets the inherited standard
 * or staged 1D routine fill a new ResULSCheckResponseGFRP. It then returns whatever UpdateResults
 * yields for the current setup, and Calculate stores that value on the input.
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

	public class CheckResponseGFRP : CheckResponseBaseGFRP, ICheck
	{
		#region constructor
		public CheckResponseGFRP(IConcSetupGFRP setup, IProjectDataConcreteGFRP projectDataConcrete, GALVENO.ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory)
			: base(setup, projectDataConcrete, projectData, modelFactory)
		{
		}
		#endregion

		#region public methods
		public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
		{
			IResultCheckBase res = CalculateAccMethod(calcInputParam);
			calcInputParam.SetResult(res);
			return res;
		}

		public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
		{
			// The result carries this class's type GUID as its identifier.
			ResULSCheckResponseGFRP res = new ResULSCheckResponseGFRP(typeof(CheckResponseGFRP).GUID);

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

			// This call runs only after one of the 1D routines has filled res. Its return value,
			// not res directly, is what Calculate stores and returns.
			return res.UpdateResults(MySetup);
		}
		#endregion
	}
}
