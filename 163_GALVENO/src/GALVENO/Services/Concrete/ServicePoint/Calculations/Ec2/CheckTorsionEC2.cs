/*
 * Runs the EC2 torsion check at a section point: Calculate delegates to CalculateAccMethod, which
 * creates a torsion result and fills it through the inherited Calculate1D only for one-dimensional
 * methods, then Calculate stores that result on the input parameter and returns it.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	using System;
	using System.Runtime.InteropServices;

	using GALVENO.ProjectData;
	using GALVENO.Services.Concrete.Ec2;
	using GALVENO.Services.Concrete.SectionModel;
	using GALVENO.Services.Concrete.ServicePoint.Results;
	using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
	using GALVENO.Services.Setup.Concrete.Ec2;

	/// <summary>
	/// Class for checking torsion at point of section according to EC2.
	/// </summary>
	[Guid("0cd90b28-6451-3026-b886-1b8a595f0bed")]
	public class CheckTorsionEC2: CheckTorsionBaseEC2, ICheck
	{
		public CheckTorsionEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
			: base(setup, projectDataConcrete, projectData, modelFactory)
		{

		}

		public GALVENO.Results.Checks.IResultCheckBase Calculate(GALVENO.Services.Concrete.ICalculationInputParam calcInputParam)
		{
			var retVal = CalculateAccMethod(calcInputParam);
			calcInputParam.SetResult(retVal);
			return retVal;
		}

		#region Method Interface
		public GALVENO.Results.Checks.IResultCheckBase CalculateAccMethod(GALVENO.Services.Concrete.ICalculationInputParam calcInputParam)
		{
			// The result is tagged with this class's Guid attribute value, which identifies the
			// check that produced it.
			ResULSTorsionEC2 result = new ResULSTorsionEC2(typeof(CheckTorsionEC2).GUID);

			switch (CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ResULSTorsionEC2.CalculationMethod))
			{
				// Both one-dimensional variants, including pure torsion, go through the same 1D
				// calculation.
				case ConcreteCalculationMethod.OneDimensional:
				case ConcreteCalculationMethod.OneDimensionalPureTorsion:
					{
						Calculate1D(calcInputParam, result);
						break;
					}
				// Any other method returns the newly created result without running a calculation.
				default:
					{
						break;
					}
			}
			return result;
		}
		#endregion Method Interface
	}
}
