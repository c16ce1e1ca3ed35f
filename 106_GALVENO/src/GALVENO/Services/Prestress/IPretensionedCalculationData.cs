using System.Collections.Generic;
using GALVENO.Services.Concrete;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;

namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// What a pretensioned loss calculation reads besides the tendon: the stressing bed, the age of
    /// the member, the concrete setup, the project data and all tendons of the member.
    /// </summary>
    public interface IPretensionedCalculationData
    {
        IStressingBed StressingBed { get; }

        double AgeOfMember { get; }

        object ConcreteSetup { get; }

        IProjectDataConcrete ProjectDataConcrete { get; }

        IEnumerable<IPretensionedTendon> AllTendons { get; }
    }
}
