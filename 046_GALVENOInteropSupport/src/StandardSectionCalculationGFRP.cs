/*
 * Provides a COM-visible calculation object for GFRP-reinforced concrete sections, with
 * GFRP-specific project data, setup and member data handed to the base class at construction.
 * Callers register loads through AddInternalForce and the component and tendon methods, and each
 * of these writes into one shared InputLoads instance. The check methods read that instance's
 * LoadsInSection and build a new model factory from the setup they are given on every call, so no
 * setup is kept between calls. SerializeProjectData puts the current loads, member data and
 * section into a new single-check project that uses this object's container storage.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.GFRP;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.GFRP;
using GALVENO.Services.Concrete.StandardSection;
using GALVENO.Services.Factories.Concrete.GFRP;
using GALVENO.Services.MemberData.Concrete.GFRP;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.GFRP;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GALVENO.Services.Concrete.Loads;
using GALVENO.Concrete.Calculations;
using GALVENO.Concrete.DataModel;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.DataStorage;
using GALVENO.DataModel.Containers;
using GALVENO.StructModel.Structure;

namespace GALVENO.InteropSupport
{
    /// <summary>
    /// The fixed GUID gives COM clients a stable class identity, so changing it breaks clients that
    /// were registered against it.
    /// </summary>
    [Guid("73F135F1-5DFF-44FF-BD72-CF1D3064A628"), ComVisible(true)]
    public class StandardSectionCalculationGFRP : CalculationsBase
    {
        /// <summary>
        /// Created once in the constructor and shared by the check methods, the Loads property and
        /// SerializeProjectData.
        /// </summary>
        private InputLoads inputLoads;

        public StandardSectionCalculationGFRP()
          : base((IContainerStorage)new ContainerStorage(new StorageImpl()), (IProjectDataConcreteXX)new ProjectDataConcreteGFRP(), (GALVENO.ProjectData.IProjectData)new GALVENO.ProjectData.ProjectData(), (IConcSetupXX)new ConcSetupGFRP(), (IConcreteMemberData)new ConcreteMemberDataGFRP())
        {
            // Replaces the material factory with a GFRP one that is built on the ContStorage the
            // base constructor received.
            this.matFactory = (IMaterialFactory)new MaterialFactoryGFRP((IContainerStorage)this.ContStorage);
            // Loads start from a simple loading-in-section, and AddInternalForce then replaces or
            // adds entries in it.
            this.inputLoads =GALVENO.Concrete.SingleCheckProject.InputLoads.CreateSimpleLoadingInSection();
        }

        public override GALVENO.Results.Checks.IResultCheckBase CheckCapacity(
          object setup,
          object section,
          double checkTime)
        {
            // The setup and section are cast with as, so an argument of another type reaches the
            // factory or input as null. The input always carries time 2419200.0 and Standard_SLS,
            // whatever checkTime is passed.
            return (IResultCheckBase)new CheckDiagramGFRP(this.ConcreteSetup as IConcSetupGFRP, this.ProjectDataConcrete as IProjectDataConcreteGFRP, this.ProjectData, (IReinforcedSectModelFactory)new ReinforcedSectModelFactory((IModelCreatorFactory)new ModelCreatorFactoryGFRP(setup as GALVENO.Services.Setup.ICalculationSetup))).Calculate((ICalculationInputParam)new GALVENO.Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, this.inputLoads.LoadsInSection, MemberData, 0, 0, 2419200.0, TypeOfSLSCalculation.Standard_SLS, null, null));
        }

        public override GALVENO.Results.Checks.IResultCheckBase CheckResponse(
          object setup,
          object section,
          double checkTime)
        {
            // Builds its input the same way as CheckCapacity, but runs the response check instead
            // of the diagram check.
            return (IResultCheckBase)new CheckResponseGFRP(this.ConcreteSetup as IConcSetupGFRP, this.ProjectDataConcrete as IProjectDataConcreteGFRP, this.ProjectData, (IReinforcedSectModelFactory)new ReinforcedSectModelFactory((IModelCreatorFactory)new ModelCreatorFactoryGFRP(setup as GALVENO.Services.Setup.ICalculationSetup))).Calculate((ICalculationInputParam)new GALVENO.Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, this.inputLoads.LoadsInSection, MemberData, 0, 0, 2419200.0, TypeOfSLSCalculation.Standard_SLS, null, null));
        }

        public override GALVENO.Results.Checks.IResultCheckBase CheckMNKappaDiagram(
          object setup,
          object section,
          double checkTime)
        {
            // Builds its input the same way as CheckCapacity and returns the M-N-kappa result.
            return (IResultCheckBase)new MNKappaCalculatorGFRP(this.ConcreteSetup as IConcSetupGFRP, this.ProjectDataConcrete as IProjectDataConcreteGFRP, this.ProjectData, (IReinforcedSectModelFactory)new ReinforcedSectModelFactory((IModelCreatorFactory)new ModelCreatorFactoryGFRP(setup as GALVENO.Services.Setup.ICalculationSetup))).Calculate((ICalculationInputParam)new GALVENO.Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, this.inputLoads.LoadsInSection, MemberData, 0, 0, 2419200.0, TypeOfSLSCalculation.Standard_SLS, null, null));
        }

        public override IReinforcedSectModel GetReinforcedSectionModel(
          object setup,
          object section,
          GALVENO.Analysis.ReinfSectModelType modelType,
          double checkTime)
        {
            IReinforcedSectModelFactory reinforcedSectModelFactory = (IReinforcedSectModelFactory)new ReinforcedSectModelFactory((IModelCreatorFactory)new ModelCreatorFactoryGFRP(setup as ICalculationSetup));
            // Unlike the check methods, this passes checkTime through, but it supplies no section
            // base, history or loads. It uses the Includeregion_D anchorage-zone option.
            IMatDiagramConcreteParam parameter = (IMatDiagramConcreteParam)new MatDiagramConcreteParam(this.MemberData, 0, checkTime, (ISectionBase)null, (GALVENO.Services.Concrete.ServicePoint.Calculations.IHistoryComponentInitial)null, (ILoadsInSection)null, 0.0, 0.0, TypeOfAnchorageZoneData.Includeregion_D);
            // The model is built by the factory created just above from the given setup, for the
            // requested modelType.
            return reinforcedSectModelFactory.GetModel(modelType, section as IReinforcedSection, parameter, false);
        }

        /// <summary>
        /// Returns the same instance the checks read, so changes made through it affect later
        /// checks.
        /// </summary>
        public InputLoads Loads
        {
            get
            {
                return this.inputLoads;
            }
        }

        /// <summary>
        /// The body is empty, so the times used by the checks and by serialization stay as fixed in
        /// the code.
        /// </summary>
        public override void SetTime(double timeInstallation = 2419200)
        {
        }

        public override void AddInternalForce(
          object forces,
          CombinationType combiType = CombinationType.LC,
          LoadType loadType = LoadType.Direct,
          double timeInstallation = 2419200.0)
        {
            // Forces that are not an IInternalForce are ignored without an error.
            if (!(forces is IInternalForce))
                return;
            // Matches on combination type, load type and an exact double comparison of time. For
            // example, two calls with LC, Direct and 2419200 leave one entry holding the second
            // force.
            InputLoad inputLoad = ((IEnumerable<InputLoad>)this.inputLoads.Loads).Where<InputLoad>((Func<InputLoad, bool>)(l => l.CombiType == combiType && l.LoadType == loadType && l.Time == timeInstallation)).FirstOrDefault<InputLoad>();
            // An existing match has its impulse overwritten; otherwise a new load is appended with
            // the same keys.
            if (inputLoad != null)
                inputLoad.LoadImpulse = forces;
            else
                this.inputLoads.AddLoad(forces, combiType, loadType, timeInstallation);
        }

        /// <summary>
        /// The body is empty, so action stages are not stored in inputLoads.
        /// </summary>
        public override void AddActionStage(object forces, double timeInstallation = 2419200)
        {
        }

        //Initial values
        public override void AddInitialToConcrete(
          ICssComponent component,
          InternalForce forces,
          double timeInstallation)
        {
        }

        /// <summary>
        /// This and the other initial-state and tendon-stress overrides down to AddStressToTendon
        /// have empty bodies, so their arguments never reach inputLoads or any check.
        /// </summary>
        public override void AddInitialToConcrete(
          ICssComponent component,
          PlaneDeformation plane,
          double timeInstallation)
        {
        }


        public override void AddInitialToReinforcement(
          IReinfBarBaseCom reinforcement,
          double stress,
          double timeInstallation = 2419200)
        {
        }

        public override void AddStressToTendon(
          ITendonBarCom tendon,
          double stress,
          double shortTermLoss,
          double longTermLoss,
          double timeInstallation = 2419200)
        {
        }

        public override void AddStressToTendon(
          ITendonBarCom tendon,
          double stress,
          double relaxation,
          double timeInstallation = 2419200)
        {
        }

        public override void AddStressToTendon(
          ITendonBarCom tendon,
          double stress,
          double timeInstallation = 2419200)
        {
        }

        /// <summary>
        /// The body is empty, so prestress effects leave the loads unchanged.
        /// </summary>
        public override void AddPrestressEffect(
          object forces,
          LoadType loadType,
          double timeInstallation)
        {
        }

        public override void AddInternalForceToCssItem(
          ICssComponent component,
          InternalForce f,
          CombinationType combiType = CombinationType.LC,
          LoadType loadType = LoadType.Direct)
        {
            // Goes straight to InputLoads keyed by component and types. It takes no time and does
            // no lookup of its own.
            this.inputLoads.AddLoadToCssItem(component, (object)f, combiType, loadType);
        }
        public void AddShortTermLossesToTendon(
          ITendonBarCom tendon,
          object losses,
          double installationTime)
        {
            // The tendon is cast with as, so a tendon that is not an ITendonBar is passed as null.
            // The losses are stored under ShortTermStressLoss at the given time.
            this.inputLoads.AddLoadToTendon((object)(tendon as ITendonBar), losses, LoadType.ShortTermStressLoss, installationTime);
        }

        public override void AddForceToTendon(
          ITendonBarCom tendon,
          double N,
          LoadType loadType = LoadType.Direct)
        {
            // Only the axial force is set; the other two components are zero.
            InternalForce internalForce = new InternalForce(N, 0.0, 0.0);
            // The load is stored at the fixed time 2419200.0, and no time parameter is available.
            this.inputLoads.AddLoadToTendon((object)(tendon as ITendonBar), (object)internalForce, loadType, 2419200.0);
        }

        public override void SerializeProjectData(
          object reinfSection,
          double checkTime,
          string filePath)
        {
            // The project shares this object's container storage, so the containers it fills below
            // are the ones this calculator was built with.
            SingleCheckProject singleCheckProject = new SingleCheckProject((IContainerStorage)this.ContStorage, CountryCode.CountryCodeISO, true);
            // Project operations are set up with the concrete EN code before their project data is
            // filled in below.
            singleCheckProject.InitProjectOperations(CountryCode.Concrete_EN);
            singleCheckProject.ProjectOperations.GetProjectData().DateOfCreate = new DateTime?(DateTime.Now);
            singleCheckProject.ProjectOperations.GetProjectData().Description = "Data from COM interface (GALVENO.InteropSupport)";
            // The default concrete and reinforcement materials come from base-class helpers
            // applied to the section. A result of another type becomes null through the as cast.
            singleCheckProject.ProjectOperations.GetProjectDataConcrete().DefaultConcreteMaterial = GetDefaultMatConcrete(reinfSection) as IMatConcrete;
            singleCheckProject.ProjectOperations.GetProjectDataConcrete().DefaultReinforcementMaterial = GetDefaultMaterialReinforcement(reinfSection) as IMatReinforcement;
            StandardSection section = new StandardSection();
            section.CheckMember = new SimpleCheckMember();
            section.ReinfSection = reinfSection as IReinforcedSection;
            section.Description = "S1";
            // The extreme carries the shared loads and the same fixed time that the checks use.
            StandardSectionExtreme sectionExt = section.CreateSectionExtreme() as StandardSectionExtreme;
            sectionExt.LoadingInSection = this.inputLoads;
            sectionExt.Time = 2419200.0;
            IContainer<ISingleCheckSection> atsSingCHPoint = singleCheckProject.ContainerStorage.GetContainer<ISingleCheckSection>();
            atsSingCHPoint.Add(section);
            // Refresh runs after the section is added, so the container reflects the new entry.
            atsSingCHPoint.Refresh(false);
            // Any member data attribute already on the check member is swapped for this object's
            // MemberData, so the saved member matches the data the checks used.
            section.CheckMember.RemoveAttribute((object)section.CheckMember.GetAttribute<IConcreteMemberData>());
            section.CheckMember.AddAttribute((object)MemberData);
            IContainer<ICheckMember> checkMems = singleCheckProject.ContainerStorage.GetContainer<ICheckMember>();
            // The check member is also registered in its own container, next to the section that
            // refers to it.
            checkMems.Add(section.CheckMember);
            // The reinforced section is added to the project last, after the section and member
            // are in place.
            singleCheckProject.AddReinforcedSection(reinfSection as IReinforcedSection);
        }


    }
}
