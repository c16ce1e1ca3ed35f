/*
 * Specializes the slab dimensioning-forces calculation for SIA. Each constructor builds a
 * ValidatorSIA from the same dependencies it passes to the base, with or without a combination
 * type. The overrides supply an SIA ULS check response and report which combination kinds apply:
 * frequent combinations are available, while fatigue and fire-resistance ones are not.
 */
using GALVENO.Concrete.Calculations;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Setup.Concrete.SIA;

using GALVENO.Analysis;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    public class SlabDimForcesSIA : SlabDimForces, ICheck
    {
        #region Constructors
        /// <summary>
        /// The general setup and concrete project data are cast to their SIA interfaces only for
        /// the validator, while the base still receives the uncast objects.
        /// </summary>
        public SlabDimForcesSIA(GALVENO.Services.Setup.ICalculationSetup setup, IProjectDataConcrete projectDataConcrete, GALVENO.ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory, CombinationType combiType)
            : base(setup, projectDataConcrete, projectData, modelFactory, combiType, new ValidatorSIA(setup as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA, projectDataConcrete as GALVENO.Services.Concrete.SIA.IProjectDataConcreteSIA, projectData, modelFactory))
        {
        }
        public SlabDimForcesSIA(GALVENO.Services.Setup.ICalculationSetup setup, IProjectDataConcrete projectDataConcrete, GALVENO.ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory)
            : base(setup, projectDataConcrete, projectData, modelFactory, new ValidatorSIA(setup as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA, projectDataConcrete as GALVENO.Services.Concrete.SIA.IProjectDataConcreteSIA, projectData, modelFactory))
        {
        }
        #endregion

        protected override ICheck Check()
        {
            return new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.ULSCheckResponseSIA(this.MySetupBase as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA, this.MyProjectDataConcreteBase as GALVENO.Services.Concrete.SIA.IProjectDataConcreteSIA, this.MyProjectData, this.ModelFactoryBase);
        }

        protected override bool IsFrequentCombiAvailable()
        {
            return true;
        }

        /// <summary>
        /// Together with the fire-resistance override below, this marks fatigue combinations as
        /// unavailable for this SIA slab calculation.
        /// </summary>
        protected override bool IsFatigueCombiAvailable()
        {
            return false;
        }

        protected override bool IsFireResistanceCombiAvailable()
        {
            return false;
        }
    }
}
