/*
 * Gives calculation code one access point: it returns a check calculator for a requested type and
 * exposes setup, project data and a section model factory.
 */
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Setup;
using System;

namespace GALVENO.ServiceTypes
{
  public interface ICalculatorProvider
  {
    ICheck GetCalulator(Type calcType);

    ICalculationSetup Setup { get; }
    IProjectDataConcrete ProjectDataConcrete { get; }
    GALVENO.ProjectData.IProjectData ProjectData { get;}

    IReinforcedSectModelFactory ModelFactory { get; }
  }
}
