/*
 * Runs the SIA detailing check for one calculation input. The ICheck entry point checks all
 * detailing types, stores the result on the input and returns it. Work is routed by calculation
 * method: circular and rectangular sections go to the base class's one-dimensional routine, and
 * general sections go to its two-dimensional routine. Both routines fill one shared result object.
 */
#region Using directives
using System.Runtime.InteropServices;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Checks;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.BasicTypes;
#endregion

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
	/// <summary>
	/// This Guid is read back through typeof(...).GUID to tag each result this check creates.
	/// </summary>
	[Guid("1014D9DF-0D49-4511-AC47-B498B83AE1B3")]
	public class CheckDetailingSIA : CheckDetailingBaseSIA, ICheck
	{
		public CheckDetailingSIA(IConcSetupSIA setup, IProjectDataConcreteSIA projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
			: base(setup, projectDataConcrete, projectData, modelFactory)
		{ }

		public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
		{
			IResultCheckBase result = Calculate(calcInputParam, DetailingType.All);
            // The result is stored on the input before it is returned, so callers holding only the
            // input can reach it.
            calcInputParam.SetResult(result);
			return result;
		}

		public IResultCheckBase Calculate(ICalculationInputParam calcInputParam, DetailingType type)
		{
			return CalculateAccMethod(calcInputParam, type);
		}

		/// <summary>
		/// Determines calculation method and calculates the detailing check accordingly.
		/// </summary>
		/// <param name="calcInputParam"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam, DetailingType type)
		{
			ResULSDetailingSIA result = new ResULSDetailingSIA(typeof(CheckDetailingSIA).GUID);
			ConcreteCalculationMethod method = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam);
			switch (method)
			{
				case ConcreteCalculationMethod.Circular:
				case ConcreteCalculationMethod.Rectangular:
					Calculate1D(calcInputParam, type, result);
					break;
				case ConcreteCalculationMethod.General:
					Calculate2D(calcInputParam, type, result);
					break;
				// All, and any value not listed, ends in an exception, so no empty result is
				// returned.
				case ConcreteCalculationMethod.All:
				default:
					throw new System.ArgumentNullException();
			}
			return result;
		}
	}
}
