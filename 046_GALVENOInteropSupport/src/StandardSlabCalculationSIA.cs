/*
 * Exposes a COM-visible calculation object that runs concrete checks on one reinforced slab
 * section, using the SIA-specific setup, project data and member data passed to the base
 * constructor. Callers first feed internal forces through AddInternalForce, which stores them in
 * the shared inputLoads set, keyed by combination type, load type and time. The capacity,
 * response, crack and 2D internal-force methods each build a fresh model-creator factory from the
 * supplied setup and wrap it in a section-model factory. Each then runs its checker on a
 * CalculationInputParam built from the section, the point loads in inputLoads and MemberData; the
 * other check methods return null. SerializeProjectData writes the section, the loads and the
 * member data into a new single-check project over the same container storage.
 */
using GALVENO.Analysis;
using GALVENO.Services.Concrete;

using GALVENO.ProjectData;
using GALVENO.Services.Concrete.SIA;
using GALVENO.DataModel;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
using GALVENO.Concrete.Calculations;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Structure;

using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.Services.Concrete.SectionModel;

using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.SIA;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.Services.Concrete.SectionModel.SIA;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.SIA;
using GALVENO.Services.Concrete.ServicePoint.Results;
using System.Linq;
using System.Runtime.InteropServices;
using System;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.InteropSupport
{
    //Guid for SIA COM interface
    [Guid("CAC77EA2-A713-4E99-81BA-5FEDBF5FE4C3")]
    [ComVisible(true)]
    public class StandardSlabCalculationSIA : CalculationsBase
    {
        /// <summary>
        /// Load set shared by the check methods, AddInternalForce, Loads and SerializeProjectData,
        /// so forces added once are seen by every later calculation.
        /// </summary>
        private InputLoadsSlab inputLoads;

        public StandardSlabCalculationSIA() : base(new ContainerStorage(new GALVENO.DataStorage.StorageImpl()), new ProjectDataConcreteSIA(), new GALVENO.ProjectData.ProjectData(), new GALVENO.Services.Setup.Concrete.SIA.ConcSetupSIA(), new ConcreteMemberDataSIA())
        {
            // Inherited material factory, built over the same container storage the base
            // constructor received.
            matFactory = new MaterialFactorySIA(ContStorage);
            // Starts with the point-on-2D-member loading layout; the check methods read its
            // LoadsInPointOnMember2D, so forces must be added before a check returns meaningful
            // results.
            inputLoads = InputLoadsSlab.CreateSimpleLoadingInPointMember2D();
        }

        public override IResultCheckBase CheckCapacity(object setup, object section, double checkTime)
        {
            // The setup is cast with as, so a setup object of another type reaches the factory as
            // null rather than throwing here.
            ModelCreatorFactorySIA mfSIA = new ModelCreatorFactorySIA(setup as GALVENO.Services.Setup.ICalculationSetup);
            ReinforcedSectModelFactory modFactory = new ReinforcedSectModelFactory(mfSIA);
            // The checker gets the same setup plus the inherited project data cast to the SIA
            // interface and the section-model factory built just above.
            ULSCheckDiagramSIA ulsCheckDiag = new ULSCheckDiagramSIA(setup as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, modFactory);
            // Input parameter bundles the section, the current point loads and the member data,
            // with two zero arguments and the fixed time 2419200.0 that the class uses as its
            // default time everywhere.
            CalculationInputParam calculationInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 2419200.0);
            return ulsCheckDiag.Calculate(calculationInputParam);
        }

        public override IResultCheckBase CheckResponse(object setup, object section, double checkTime)
        {
                
            ModelCreatorFactorySIA mfSIA = new ModelCreatorFactorySIA(setup as GALVENO.Services.Setup.ICalculationSetup);
            ReinforcedSectModelFactory modFactory = new ReinforcedSectModelFactory(mfSIA);
            // Same factory chain as CheckCapacity, but the checker is the ULS response
            // calculation.
            ULSCheckResponseSIA ulsResponse = new ULSCheckResponseSIA(setup as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, modFactory);
            CalculationInputParam calculationInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 2419200.0);
            return ulsResponse.Calculate(calculationInputParam);
        }

        public override IResultCheckBase CheckShear(object setup, object section, double checkTime)
        {
            return null;
        }

        public override IResultCheckBase CheckTorsion(object setup, object section, double checkTime)
        {
            return null;
        }

        public override IResultCheckBase CheckInteraction(object setup, object section, double checkTime)
        {
            return null;
        }
        
        public override IResultCheckBase CheckCrack(object setup, object section, double checkTime)
        {
            ModelCreatorFactorySIA mfSIA = new ModelCreatorFactorySIA(setup as GALVENO.Services.Setup.ICalculationSetup);
            ReinforcedSectModelFactory modFactory = new ReinforcedSectModelFactory(mfSIA);
            // Crack width checker receives the same setup, project data and model factory as the
            // ULS checks.
            CheckCrackWidthSIA checkCrackWidth = new CheckCrackWidthSIA(setup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, modFactory);
            CalculationInputParam calculationInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 2419200.0);
            return checkCrackWidth.Calculate(calculationInputParam);
        }

        public override IResultCheckBase CheckStressLimitation(object setup, object section, double checkTime)
        {
            return null;
        }

        public override IResultCheckBase CheckStiffness(object setup, object section, double checkTime)
        {
            return null;
        }

        public override IResultCheckBase CheckDeflection(object setup, object section, double checkTime)
        {
            return null;
        }

        public override IResultCheckBase CheckDetailing(object setup, object section, double checkTime)
        {
            return null;
        }

        public override IResultCheckBase CalculateLongtermLosses(object setup, object section, double checkTime)
        {
            return null;
        }

        public override IResultCheckBase CalculateInitialStateOfCSS(object setup, object section, double checkTime)
        {
            return null;
        }

        public override IResultCheckBase CalculateInternalForces2D(object setup, object section, double checkTime, CombinationType combinationType)
        {
            ModelCreatorFactorySIA mfSIA = new ModelCreatorFactorySIA(setup as GALVENO.Services.Setup.ICalculationSetup);
            ReinforcedSectModelFactory modFactory = new ReinforcedSectModelFactory(mfSIA);
            // The validator is built with the same setup, project data and factory as the
            // calculator it is handed to.
            Calculation2DInternalForcesSIA calc2DInternalForcesSIA = new Calculation2DInternalForcesSIA(setup as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, modFactory, new ValidatorSIA(setup as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, modFactory));
            // Settings carry the caller's combination type, so the same stored loads can be
            // evaluated for the combination type passed in; the second argument is false.
            calc2DInternalForcesSIA.CalculationSettings = new BaumannCalculationSettings(combinationType, false);
            CalculationInputParam calculationInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 2419200.0);
            return calc2DInternalForcesSIA.Calculate(calculationInputParam);
        }

        public override IReinforcedSectModel GetReinforcedSectionModel(object setup, object section, ReinfSectModelType modelType, double checkTime)
        {
            return null;
        }

        public override IResultCheckBase CheckLinearStress(object setup, object section, double checkTime)
        {
            return null;
        }

        /// <summary>
        /// Read-only access to the same load set the checks use, letting COM callers inspect what
        /// has been added.
        /// </summary>
        public InputLoadsSlab Loads
        {
            get { return inputLoads; }
        }
        
        public override void SetTime(double timeInstallation = 2419200.0)
        {
        }

        public override void AddInternalForce(object forces, CombinationType combiType = CombinationType.UltimateLimitState, LoadType loadType = LoadType.Design, double timeInstallation = 2419200.0)
        {
            // Only IInternalForceMember2D objects are stored; any other object is ignored without
            // an error.
            if (forces is IInternalForceMember2D)
            {
                // A load matches only when combination type, load type and time are all equal.
                // Example: adding ULS Design forces twice at 2419200.0 replaces the first entry's
                // impulse, while adding Characteristic forces at the same time creates a second
                // entry.
                InputLoadSlab load = inputLoads.Loads.Where(l => l.CombiType == combiType && l.LoadType == loadType && l.Time == timeInstallation).FirstOrDefault();
                if (load != null)
                {
                    load.LoadImpulse = forces as IInternalForceMember2D;
                }
                else
                    inputLoads.AddLoad(forces as IInternalForceMember2D, combiType, loadType, timeInstallation);
            }                
        }

        public override void AddActionStage(object forces, double timeInstallation = 2419200.0)
        {
            //not yet supported, see CalculationsBase.AddActionStage
        }

        public override void AddInitialToConcrete(ICssComponent component, InternalForce forces, double timeInstallation)
        {
            //not yet supported, see CalculationsBase.AddInitialToConcrete
        }

        public override void AddInitialToConcrete(ICssComponent component, PlaneDeformation plane, double timeInstallation)
        {
            //not yet supported, see CalculationsBase.AddInitialToConcrete
        }

        public override void AddInitialToReinforcement(IReinfBarBaseCom reinforcement, double stress, double timeInstallation = 2419200.0)
        {
            //not yet supported, see CalculationsBase.AddInitialToReinforcement
        }

        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double shortTermLoss, double longTermLoss, double timeInstallation = 2419200.0)
        {
            //not yet supported, see CalculationsBase.AddStressToTendon
        }

        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double relaxation, double timeInstallation = 2419200.0)
        {
            //not yet supported, see CalculationsBase.AddStressToTendon
        }

        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double timeInstallation = 2419200.0)
        {
            //not yet supported, see CalculationsBase.AddStressToTendon
        }

        public override void AddPrestressEffect(object forces, LoadType loadType, double timeInstallation)
        {
            //not yet supported, see CalculationsBase.AddPrestressEffect
        }
        
        public override void SerializeProjectData(object reinfSection, double checkTime, string filePath)
        {
            // The project is built over the same ContStorage, so its containers share the storage
            // this object already uses.
            SingleCheckProject project = new SingleCheckProject(ContStorage);
            project.InitProjectOperations(CountryCode.SIA);
            project.ProjectOperations.GetProjectData().DateOfCreate = System.DateTime.Now;
            // Creation time is the moment of serialisation, and the description marks the data as
            // coming from the COM interface.
            project.ProjectOperations.GetProjectData().Description = "Data from COM interface (GALVENO.InteropSupport)";

            // Default materials are taken from the section; as yields null when the returned
            // object is not the expected material type.
            project.ProjectOperations.GetProjectDataConcrete().DefaultConcreteMaterial = GetDefaultMatConcrete(reinfSection) as IMatConcrete;
            project.ProjectOperations.GetProjectDataConcrete().DefaultReinforcementMaterial = GetDefaultMaterialReinforcement(reinfSection) as IMatReinforcement;

            // The section gets a fresh SimpleCheckMember and the fixed description "S1".
            StandardSlab section = new StandardSlab();
            section.CheckMember = new SimpleCheckMember();
            section.ReinfSection = reinfSection as IReinforcedSection;
            section.Description = "S1";

            StandardSlabExtreme sectionExtreme;
            // The extreme object is created by the section itself, then given the current load set
            // and the fixed time value.
            sectionExtreme = section.CreateSectionExtreme() as StandardSlabExtreme;
            sectionExtreme.LoadingInSlab = inputLoads;           
            sectionExtreme.Time = 2419200.0;
            
            IContainer<ISingleCheckSection> sectCont = project.ContainerStorage.GetContainer<ISingleCheckSection>();
            sectCont.Add(section);
            // Refresh(false) runs after the add, so the container has already accepted the new
            // section.
            sectCont.Refresh(false);
            // Removes the member-data attribute currently found on the check member, then adds
            // this object's MemberData, so the saved project carries the member data the checks
            // used.
            section.CheckMember.RemoveAttribute(section.CheckMember.GetAttribute<IConcreteMemberData>());
            section.CheckMember.AddAttribute(MemberData);
            // The check member goes into its own container, and the reinforced section is
            // registered with the project last.
            IContainer<ICheckMember> memberCont = project.ContainerStorage.GetContainer<ICheckMember>();
            memberCont.Add(section.CheckMember);
            project.AddReinforcedSection(reinfSection as IReinforcedSection);
        }
    }
}
