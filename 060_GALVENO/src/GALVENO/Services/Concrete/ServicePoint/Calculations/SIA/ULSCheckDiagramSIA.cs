/*
 * Runs the SIA ULS capacity diagram check. The calculation method is resolved from the input, and
 * the matching 1D standard, 1D staged or 2D slab routine inherited from ULSCheckDiagramBaseSIA
 * fills a ResULSDiagramCapacitySIA result. Calculate wraps this and attaches the result to the
 * input parameter before returning it.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Setup.Concrete.SIA;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
	/// <summary>
	/// Class encapsulates calculation of the ULS forces according SIA.
	/// </summary>
	[ComVisible(true)]
	[Guid("9CE9B35D-7763-40BE-8814-0AD8F1717F95")]
	public class ULSCheckDiagramSIA : ULSCheckDiagramBaseSIA, ICheck
	{
		#region Constructor
		public ULSCheckDiagramSIA(IConcSetupSIA setup,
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
			calcInputParam.SetResult(resultCheck);
			return resultCheck;
		}
		#endregion

		/// <summary>
		/// Function that performs the ULS calculation.
		/// </summary>
		public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
		{
			// The result carries this class's Guid attribute value. It is passed into the base
			// routines, which fill it in place.
			var resultCheck = new ResULSDiagramCapacitySIA(typeof(ULSCheckDiagramSIA).GUID);

			ConcreteCalculationMethod calcMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.UseSetting);
			switch (calcMethod)
			{
				case ConcreteCalculationMethod.Method1D_Standard:
					// The base. prefix pins the call to the inherited routine, so an override in
					// this class would not be used here.
					base.Calculate1DStandard(calcInputParam, resultCheck);
					break;

				case ConcreteCalculationMethod.Method1D_Stage:
					base.Calculate1DStage(calcInputParam, resultCheck);
					break;

				case ConcreteCalculationMethod.Method2D_Slab:
					base.Calculate2D(calcInputParam, resultCheck);
					break;

				default:
					// An unhandled method value throws rather than returning an unfilled result.
					throw new System.ArgumentNullException();
			}

			return resultCheck;
		}
	}
}
