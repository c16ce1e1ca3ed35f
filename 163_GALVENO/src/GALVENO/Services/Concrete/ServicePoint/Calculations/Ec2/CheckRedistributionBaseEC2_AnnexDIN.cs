/*
 * Declares a subclass of CheckRedistributionBaseEC2 that adds no members. Its constructor passes
 * the setup, concrete project data, project data and model factory unchanged to the base.
 */
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Setup.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;

public class CheckRedistributionBaseEC2_AnnexDIN : CheckRedistributionBaseEC2
{
    public CheckRedistributionBaseEC2_AnnexDIN(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, ProjectData.IProjectData projectData, SectionModel.IReinforcedSectModelFactory modelFactory)
        : base(setup, projectDataConcrete, projectData, modelFactory)
    {
    }
}
