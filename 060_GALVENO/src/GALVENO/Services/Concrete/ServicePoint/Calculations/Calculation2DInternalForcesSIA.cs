/*
 * Specializes the 2D internal-forces calculation for the SIA setup. The constructor passes its SIA
 * setup and the other dependencies unchanged to the base. The overridden check factory then builds
 * an SIA ULS check response from the members the base stored.
 */
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Setup.Concrete.SIA;

using GALVENO.Analysis;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    public class Calculation2DInternalForcesSIA : Calculation2DInternalForces, ICheck
    {
        #region Constructors
        public Calculation2DInternalForcesSIA(GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA setup,
                                              IProjectDataConcrete projectDataConcrete,
                                              GALVENO.ProjectData.IProjectData projectData,
                                              IReinforcedSectModelFactory modelFactory,
                                              GALVENO.Concrete.Calculations.Validator validator) :
             base(setup as GALVENO.Services.Setup.ICalculationSetup, projectDataConcrete, projectData, modelFactory, validator)
        {
        }
        #endregion

        protected override ICheck Check()
        {
            // The stored base members are cast back with `as` to the SIA interfaces the response
            // expects, so an object of another type would reach it as null.
            return new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.ULSCheckResponseSIA(this.MySetupBase as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA, this.MyProjectDataConcreteBase as GALVENO.Services.Concrete.SIA.IProjectDataConcreteSIA, this.MyProjectData, this.ModelFactoryBase);
        }
     
    }
}
