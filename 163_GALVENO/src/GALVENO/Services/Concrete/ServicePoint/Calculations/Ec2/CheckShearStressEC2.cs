/*
 * Runs a shear stress check and returns its result. Calculate delegates to CalculateAccMethod and
 * then stores the result on the input parameter. CalculateAccMethod picks a calculation method
 * from the member type and lets the inherited Calculate1D fill the result object in place.
 */
using System;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.ProjectData;
using GALVENO.Services.Concrete.SectionModel;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Provides verification of shear stresses
    /// </summary>
	[System.Runtime.InteropServices.GuidAttribute("2449F48E-EDA4-42FD-93B3-23ED27AE7380")]
	public class CheckShearStressEC2 : CheckShearStressBaseEC2, ICheck
	{
		public CheckShearStressEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, 
			IProjectData projectData, IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
		{
		}
		
		public IResultCheckBase Calculate(GALVENO.Services.Concrete.ICalculationInputParam calcInputParam)
		{
			IResultCheckBase res = this.CalculateAccMethod(calcInputParam);
			// The result is both stored on the input parameter and returned, so callers can read
			// it from either place.
			calcInputParam.SetResult(res);                                    
			
			return res;
		}


		public IResultCheckBase CalculateAccMethod(Concrete.ICalculationInputParam calcInputParam)
		{
			// The result is tagged with this class's GUID attribute, which ties it to this check
			// type.
			ResShearStress res = new ResShearStress(typeof(CheckShearStressEC2).GUID);
            
            ConcreteCalculationMethod calculationMethod = GALVENO.Services.Concrete.ServicePoint.Calculations.CalculationMethod
                .MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.undefined);

            switch (calculationMethod)
            {
                // 1D sections and Mindlin plates share one inherited calculation.
                case ConcreteCalculationMethod.section1D:
                case ConcreteCalculationMethod.mindlinPlate:
                    this.Calculate1D(calcInputParam, res);
                    break;

                // Membrane members get back the empty result object, with no values filled in.
                case ConcreteCalculationMethod.membrane:
                    break;

                default:
                    throw new System.ArgumentNullException();
            }

            return res;
		}
	}
}
