/*
 * Computes SIA diagram points by resolving a calculation method from the input and handing the
 * work to a new CalculateDiagramPointsBase helper, which fills a ResDiagramPoints result.
 * Calculate wraps CalculateAccMethod and also stores the result on the input parameter. Only the
 * 2D slab path builds an extra ULS slab force input.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Setup.Concrete.SIA;
using System.Runtime.InteropServices;
using CombinationType = GALVENO.Analysis.CombinationType;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
	/// <summary>
	/// Class encapsulates calculation of the diagram points according SIA.
	/// </summary>
	[ComVisible(true)]
	[Guid("5A5C9165-6DC2-438B-8832-4F632EF1836E")]
	public class CalculateDiagramPointsSIA : ULSCheckDiagramBaseSIA, ICheck
	{
		#region Constructor
		public CalculateDiagramPointsSIA(
			IConcSetupSIA setup,
			IProjectDataConcreteSIA projectDataConcrete,
			GALVENO.ProjectData.IProjectData projectData,
			IReinforcedSectModelFactory modelFactory) :
			base(setup, projectDataConcrete, projectData, modelFactory)
		{ }
		#endregion

		#region ICheck Members
		/// <summary>
		/// Function that performs the ULS calculation.
		/// </summary>
		public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
		{
			var resultCheck =  CalculateAccMethod(calcInputParam);
			// Storing the result on the input before returning lets later readers of
			// calcInputParam find it; calling CalculateAccMethod directly skips this step.
			calcInputParam.SetResult(resultCheck);
			return resultCheck;
		}
		#endregion

		/// <summary>
		/// Function that performs the ULS calculation.
		/// </summary>
		public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
		{
			CalculateDiagramPointsBase calculationDiagram = new CalculateDiagramPointsBase();
			// The result is tagged with this class's Guid attribute value, marking which check
			// produced it, and the helper fills it in place.
			var resultDiagram = new ResDiagramPoints(typeof(CalculateDiagramPointsSIA).GUID);

			ConcreteCalculationMethod calcMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.UseSetting);
			switch (calcMethod)
			{
				case ConcreteCalculationMethod.Method1D_Standard:
					calculationDiagram.Calculate1DStandard(calcInputParam, MyProjectDataConcreteBase, calParam, MySetup, MyValidator, resultDiagram);
				break;

				case ConcreteCalculationMethod.Method1D_Stage:
					calculationDiagram.Calculate1DStage(calcInputParam, MyProjectDataConcreteBase, calParam, MySetup, MyValidator, resultDiagram);
					break;

				case ConcreteCalculationMethod.Method2D_Slab:
					// The slab force input is built from the same inherited setup, project data
					// and model factory, and is fixed to ULS combinations.
					SlabDimForces slabInput = new SlabDimForcesSIA(MySetupBase, MyProjectDataConcreteBase, MyProjectData, ModelFactoryBase, CombinationType.ULS);
					calculationDiagram.Calculate2D(calcInputParam, slabInput, MyProjectDataConcreteBase, calParam, MySetup, MyValidator, resultDiagram);
					break;

				default:
					// Any method value other than the three handled cases throws, so an unfilled
					// result is never returned.
					throw new System.ArgumentNullException();
			}

			return resultDiagram;
		}
	}
}
