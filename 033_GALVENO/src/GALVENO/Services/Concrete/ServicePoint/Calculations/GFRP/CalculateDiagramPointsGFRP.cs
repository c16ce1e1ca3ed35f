/*
 * Computes diagram points for a GFRP-reinforced section and records the result both on the input
 * parameter and as the return value. Calculate runs CalculateAccMethod, which selects a
 * calculation method from the input. It then hands the inherited project data, model factory,
 * setup and validator to a new CalculateDiagramPointsBase, which fills a ResDiagramPoints in
 * place. Only the Standard1D and Staged1D cases yield a result, and every other method value
 * throws.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.GFRP
{
	using System;

	using GALVENO.Results.Checks;

	using GALVENO.Concrete.Calculations.GFRP;
	using GALVENO.Services.Concrete;
	using GALVENO.Services.Concrete.GFRP;
	using GALVENO.Services.Concrete.ServicePoint.Results;
	using GALVENO.Services.Concrete.ServicePoint.Results.GFRP;
	using GALVENO.Services.Concrete.SectionModel;
	using GALVENO.Services.Setup.Concrete.GFRP;

	public class CalculateDiagramPointsGFRP : CalculatorBaseGFRP, ICheck
	{
		#region constructor
		/// <summary>
		/// The validator is built from the same four arguments, so it works from the same setup,
		/// project data and model factory as the calculator.
		/// </summary>
		public CalculateDiagramPointsGFRP(IConcSetupGFRP setup, IProjectDataConcreteGFRP projectDataConcrete, GALVENO.ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory)
			: base(setup, projectDataConcrete, projectData, modelFactory, new ValidatorGFRP(setup, projectDataConcrete, projectData, modelFactory))
		{
		}
		#endregion

		#region public methods
		public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
		{
			IResultCheckBase res = CalculateAccMethod(calcInputParam);
			// The result is stored on the input before it is returned, so the caller and the input
			// end up holding the same object.
			calcInputParam.SetResult(res);
			return res;
		}

		public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
		{
			CalculateDiagramPointsBase calcDiagPoints = new CalculateDiagramPointsBase();

			// The result is tagged with this class's type GUID, and the chosen 1D routine fills it
			// in place.
			ResDiagramPoints res = new ResDiagramPoints(typeof(CalculateDiagramPointsGFRP).GUID);

			ConcreteCalculationMethod calcMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, default(ConcreteCalculationMethod));
			switch (calcMethod)
			{
				case ConcreteCalculationMethod.Standard1D:
					calcDiagPoints.Calculate1DStandard(calcInputParam, MyProjectDataConcreteBase, ModelFactory, MySetup, MyValidator, res);
					break;
				case ConcreteCalculationMethod.Staged1D:
					calcDiagPoints.Calculate1DStage(calcInputParam, MyProjectDataConcreteBase, ModelFactory, MySetup, MyValidator, res);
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
