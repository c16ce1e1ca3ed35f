/*
 * Supplies the project-level data objects for one design code fixed at construction.
 * CreateProjectData reuses the first project data already held in the container storage and
 * creates and numbers a new one only when there is none. The concrete project data type is picked
 * by a switch on the design code, and every concrete variant draws its Id from a single shared
 * counter. The static SetInternalForceConvention reads the first stored project data to set the
 * process-wide internal force conversion, so it is only meaningful after project data exists.
 * Designer and report setting objects are plain new instances with no Id assigned.
 */
using System;
using System.Linq;
using GALVENO.Common.Units;
using GALVENO.DataModel;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SIA;

namespace GALVENO.ProjectData
{
    /// <summary>
    /// Class represent factory for creation objects which implemented IProjectData interface.
    /// </summary>
    public class ProjectDataClassFactory : ModelItemFactoryBase, IProjectDataClassFactory
    {
        /// <summary>
        /// Id counter for project data, passed by reference to CreatePersistentObj; whatever value
        /// it holds after that call becomes the new item's Id.
        /// </summary>
        int lastId;
        /// <summary>
        /// Separate Id counter shared by all five concrete project data variants, so their Ids
        /// never collide with each other but are independent of lastId.
        /// </summary>
        int lastIdConcrete;
        /// <summary>
        /// Chooses both the concrete project data type and whether code-dependent data is created;
        /// it is never changed after construction.
        /// </summary>
        CountryCode designCode;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="containerStorage">Container for object which are intended to create</param>
        public ProjectDataClassFactory(IContainerStorage containerStorage, CountryCode designCode)
            : base(containerStorage)
        {
            this.designCode = designCode;
        }
        /// <summary>
        /// Combines internal force convention and creates an appropriate transformation matrix
        /// </summary>
        /// <param name="contStorage">Container storage</param>
        public static void SetInternalForceConvention(IContainerStorage contStorage)
        {
            // With no stored project data the default transformation is used, so calling this
            // before any project exists still leaves InternalForcesConvention set.
            IContainer<IProjectData> container = null;
            // Short-circuit keeps Count from being read on a null container when TryGetContainer
            // fails.
            if (!contStorage.TryGetContainer<IProjectData>(out container) || container.GetElements().Count < 1)
            {
                InternalForcesConvention.SetConversion(ConversionMatrix.CreateDefaultTransformation());
            }
            else
            {
                // Only the first element's transformation is taken; any further project data in
                // the container is ignored.
                InternalForcesConvention.SetConversion(container.GetElements().Values.First().GetIntForceTransformation());
            }
        }
        /// <summary>
        /// Create concrete instance of IProjectDataGL
        /// </summary>
        /// <returns>Created concrete instance of IProjectDataGL</returns>
        public IProjectData CreateProjectData()
        {
            // With a null storage there is nothing to reuse, so a new project data object is
            // always built.
            if (this.containerStorage != null)
            {
                IContainer<IProjectData> container = null;
                // An existing project is returned untouched, so its Code is not overwritten with
                // this factory's designCode.
                if (this.containerStorage.TryGetContainer<IProjectData>(out container) && container.Any())
                {
                    return container.First();
                }
            }

            IProjectData projectData;
            projectData = CreatePersistentObj<ProjectData, IProjectData>(ref lastId);
            projectData.Code = this.designCode;
            // Non-null only for EN1992_1, where it is a ProjectDataEc; for every other code this
            // stays null.
            projectData.CodeDependentData = this.CreateCodeDependentData();

            (projectData as IModelItem).Id = lastId;
            (projectData as IModelItem).Modify();
            
            // Id is assigned and Modify is called before returning, so the caller receives an
            // already numbered, modified object.
            return projectData;
        }

        /// <summary>
        /// Same as the parameterless overload but sets the internal force transformation from the
        /// given convention; the project code is assigned from the factory's design code.
        /// </summary>
        public IProjectData CreateProjectData(IntForceConvention intForceConvention)
        {
            // If a project already exists it is returned as is and intForceConvention is not
            // applied to it.
            if (this.containerStorage != null)
            {
                IContainer<IProjectData> container = null;
                if (this.containerStorage.TryGetContainer<IProjectData>(out container) && container.Any())
                {
                    return container.First();
                }
            }

            IProjectData projectData;
            projectData = CreatePersistentObj<ProjectData, IProjectData>(ref lastId);
            ((ProjectData)projectData).SetTransformation(ConversionMatrix.CreateTransformation(intForceConvention));
            projectData.Code = this.designCode;

            projectData.CodeDependentData = this.CreateCodeDependentData();
            (projectData as IModelItem).Id = lastId;
            (projectData as IModelItem).Modify();
            return projectData;
        }

        public IProjectDataConcrete CreateProjectDataConcrete()
        {
            // Five codes are mapped; any other design code throws, unlike
            // CreateProjectDataConcreteOrDefault.
            switch (this.designCode)
            {
                case CountryCode.EN1992_1:
                    return this.CreateProjectDataENConcrete();
                case CountryCode.SIA:
                    return this.CreateProjectDataSIAConcrete();
                case CountryCode.GFRP:
                    return this.CreateProjectDataGFRPConcrete();
                case CountryCode.ACI:
                    return this.CreateProjectDataAmericanConcrete();
                case CountryCode.AUS:
                    return this.CreateProjectDataAusConcrete();
                default:
                    throw new NotImplementedException("No expected design code for Concrete project data");
            }
        }

        /// <summary>
        /// Same mapping as CreateProjectDataConcrete but returns null for unmapped codes, so
        /// callers must check for null.
        /// </summary>
        public IProjectDataConcrete CreateProjectDataConcreteOrDefault()
        {
            switch (this.designCode)
            {
                case CountryCode.EN1992_1:
                    return this.CreateProjectDataENConcrete();
                case CountryCode.SIA:
                    return this.CreateProjectDataSIAConcrete();
                case CountryCode.GFRP:
                    return this.CreateProjectDataGFRPConcrete();
                case CountryCode.ACI:
                    return this.CreateProjectDataAmericanConcrete();
                case CountryCode.AUS:
                    return this.CreateProjectDataAusConcrete();
                default:
                    return null;
            }
        }

        /// <summary>
        /// ACI and AUS both get the generic ProjectDataConcrete type rather than a code-specific
        /// class.
        /// </summary>
        private IProjectDataConcrete CreateProjectDataAmericanConcrete()
        {
            IProjectDataConcrete projectDataConcrete;
            projectDataConcrete = CreatePersistentObj<ProjectDataConcrete, IProjectDataConcrete>(ref lastIdConcrete);
            (projectDataConcrete as IModelItem).Id = lastIdConcrete;
            return projectDataConcrete;
        }
        
        private IProjectDataConcrete CreateProjectDataAusConcrete()
        {
            IProjectDataConcrete projectDataConcrete;
            projectDataConcrete = CreatePersistentObj<ProjectDataConcrete, IProjectDataConcrete>(ref lastIdConcrete);
            (projectDataConcrete as IModelItem).Id = lastIdConcrete;
            return projectDataConcrete;
        }

        private IProjectDataConcrete CreateProjectDataENConcrete()
        {
            IProjectDataConcrete projectDataConcrete;
            // EN1992_1 is the only code whose concrete data is ProjectDataConcreteEc2.
            projectDataConcrete = CreatePersistentObj<ProjectDataConcreteEc2, IProjectDataConcrete>(ref lastIdConcrete);
            (projectDataConcrete as IModelItem).Id = lastIdConcrete;
            return projectDataConcrete;
        }

        private IProjectDataConcrete CreateProjectDataSIAConcrete()
        {
            IProjectDataConcrete projectDataConcrete;
            projectDataConcrete = CreatePersistentObj<ProjectDataConcreteSIA, IProjectDataConcrete>(ref lastIdConcrete);
            (projectDataConcrete as IModelItem).Id = lastIdConcrete;
            return projectDataConcrete;
        }

        private IProjectDataConcrete CreateProjectDataGFRPConcrete()
        {
            IProjectDataConcrete projectDataConcrete;
            projectDataConcrete = CreatePersistentObj<Services.Concrete.GFRP.ProjectDataConcreteGFRP, IProjectDataConcrete>(ref lastIdConcrete);
            (projectDataConcrete as IModelItem).Id = lastIdConcrete;
            return projectDataConcrete;
        }

        /// <summary>
        /// Called by both CreateProjectData overloads to fill CodeDependentData.
        /// </summary>
        public object CreateCodeDependentData()
        {
            if(this.designCode == CountryCode.EN1992_1)
                return new ProjectDataEc();
            return null;
        }

        /// <summary>
        /// Create instance of <see cref="IProjectDataDesigner"/>
        /// </summary>
        public IProjectDataDesigner CreateProjectDataDesigner()
        {
            // Unlike the project data objects, these settings objects are not created through
            // CreatePersistentObj and get no Id here.
            var projectDataDesigner = new ProjectDataDesigner();
            return projectDataDesigner;
        }

        public IReportSettingConcreteDMCheck CreateReportSettingConcreteDMCheck()
        {
            var reportSettingConcreteDMCheck = new ReportSettingConcreteDMCheck();
            return reportSettingConcreteDMCheck;
        }

        public IReportSettingBLR CreateReportSettingBLR()
        {
            var reportSettingBLR = new ReportSettingBLR();
            return reportSettingBLR;
        }

        public IProjectDataStressCalculationAttr CreateProjectDataStressCalculationAttr()
        {
            var projectDataStressCalculationAttr = new ProjectDataStressCalculationAttr();
            return projectDataStressCalculationAttr;
        }
    }
}
