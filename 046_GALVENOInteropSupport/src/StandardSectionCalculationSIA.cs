/*
 * Runs single-section concrete checks under the SIA rules through a COM-visible class, on top of
 * the storage, project data, setup and member data that the base constructor receives. Every check
 * method follows the same path: it wraps the caller's setup object in a ModelCreatorFactorySIA and
 * then in a ReinforcedSectModelFactory, builds one calculator from the shared base-class setup and
 * project data, and calls Calculate with a CalculationInputParam. That input carries the section,
 * the loads gathered in inputLoads, and MemberData. Callers therefore add forces through
 * AddInternalForce before running a check, because the checks read whatever inputLoads holds at
 * the moment they run. SerializeProjectData packs the same section, loads and member data into a
 * single-check project.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Concrete.Calculations;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.Geometry2D;
using GALVENO.Results;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.SIA;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations.SIA;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.MemberData.Concrete.SIA;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.StructModel.Structure;
using System;
using System.Linq;

namespace GALVENO.InteropSupport
{
    /// <summary>
    /// COM clients find this class by the fixed GUID, so changing it makes the class a different
    /// COM class to clients already registered against it.
    /// </summary>
    [System.Runtime.InteropServices.Guid("954E9665-8A48-4A2B-B453-9D489FCF71AA")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class StandardSectionCalculationSIA : CalculationsBase
    {
        /// <summary>
        /// Load set shared by every check and by SerializeProjectData. The constructor creates it,
        /// AddInternalForce adds to it or updates it, and each check passes its LoadsInSection to
        /// the calculator.
        /// </summary>
        private InputLoads inputLoads;

        ///<summary>
        ///Initializes a new instance of the <see cref="StandardSectionCalculationSIA" /> class.
        ///</summary>
        public StandardSectionCalculationSIA() : base(new DataModel.ContainerStorage(new DataStorage.StorageImpl()), new Services.Concrete.SIA.ProjectDataConcreteSIA(), new ProjectData.ProjectData(), new Services.Setup.Concrete.SIA.ConcSetupSIA(), new ConcreteMemberDataSIA())
        {
            // The base constructor has already run by this point, so ContStorage is the container
            // storage built in the base call above, and the material factory is bound to that
            // storage.
            matFactory = new MaterialFactorySIA(ContStorage);
            // Starts from the loading that CreateSimpleLoadingInSection returns. Any check run
            // before AddInternalForce works on that initial load set.
            inputLoads = InputLoads.CreateSimpleLoadingInSection();
        }

        /// <summary>
        /// Performs the check capacity operation.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of capacity check</returns>
        public override IResultCheckBase CheckCapacity(object setup, object section, double checkTime)
        {
            // The as cast yields null when the setup object does not implement ICalculationSetup,
            // and the factory then receives that null. The same holds in every method below.
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            // The SIA model creator is wrapped in the general reinforced-section model factory,
            // which the calculator uses to build section models from the section.
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Takes the shared base-class state. The as casts narrow ConcreteSetup and
            // ProjectDataConcrete to their SIA interfaces and give null when the base objects do
            // not implement them.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.ULSCheckDiagramSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            // This input uses the fixed time 2.4192E+06 and not the checkTime argument, so the
            // caller's time has no effect on this check. The section is cast with as, so a
            // non-IReinforcedSection object arrives as null.
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            // Returns the calculator's result object unchanged.
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check MNKappaDiagram operation.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of MNKappa check</returns>
        public override IResultCheckBase CheckMNKappaDiagram(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Same assembly as CheckCapacity, with the MN-kappa calculator in place of the ULS
            // diagram check.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.MNKappaCalculatorSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            // This input also uses the fixed time 2.4192E+06 instead of checkTime.
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check the redistribution.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Result redistribution check</returns>
        public override IResultCheckBase CheckRedistribution(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Redistribution check, built the same way as CheckCapacity.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.CheckRedistributionSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            // The fixed time 2.4192E+06 applies here too, whatever checkTime is.
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check response.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of response</returns>
        public override IResultCheckBase CheckResponse(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // ULS response calculator, built from the same SIA-cast setup and project data as the
            // other checks.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.ULSCheckResponseSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);            
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check shear.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of shear check</returns>
        public override IResultCheckBase CheckShear(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Shear check, built the same way as CheckCapacity.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.CheckShearSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check torsion.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of torsion check</returns>
        public override IResultCheckBase CheckTorsion(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Torsion check, built the same way as CheckCapacity.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.CheckTorsionSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check interaction.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of interaction check</returns>
        public override IResultCheckBase CheckInteraction(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Interaction check, built the same way as CheckCapacity.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.CheckInteractionSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check crack.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>crack widths</returns>
        public override IResultCheckBase CheckCrack(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Crack width check, built the same way as CheckCapacity.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.CheckCrackWidthSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            // Crack widths are computed at the fixed time 2.4192E+06 and not at checkTime.
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check linear stress.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of linear stress check</returns>
        public override IResultCheckBase CheckLinearStress(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Unlike the other checks, this one uses the general CheckLinearStress calculator. It
            // receives ConcreteSetup and ProjectDataConcrete as they are, without the SIA casts.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.CheckLinearStress(ConcreteSetup, ProjectDataConcrete, ProjectData, rectModelFactory);
            // This is one of the few inputs built with the caller's checkTime, so the linear
            // stress result depends on the requested time.
            ICalculationInputParam calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, checkTime);
            // The as cast returns null when Calculate yields something other than ResLinearStress,
            // and that null is what the caller then receives.
            ResLinearStress res = check.Calculate(calcInput) as ResLinearStress;
            return res;
        }

        /// <summary>
        /// Performs the check stiffness.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of stiffness check</returns>
        public override IResultCheckBase CheckStiffness(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Stiffness check, built the same way as CheckCapacity, at the fixed time 2.4192E+06.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.CheckStiffnessesSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check deflection.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of deflection check</returns>
        public override IResultCheckBase CheckDeflection(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Deflection calculator, built the same way as CheckCapacity, at the fixed time
            // 2.4192E+06.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.SlsDeflectionCalcSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Performs the check detailing.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>Results of detailing check</returns>
        public override IResultCheckBase CheckDetailing(object setup, object section, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // Detailing check, built the same way as CheckCapacity, at the fixed time 2.4192E+06.
            var check = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.CheckDetailingSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, 2.4192E+06);
            return check.Calculate(calcInput);
        }

        /// <summary>
        /// Builds the section model that the checks work on and returns it directly, without
        /// running a check. The requested modelType picks which kind of model the factory builds.
        /// </summary>
        public override IReinforcedSectModel GetReinforcedSectionModel(object setup, object section, ReinfSectModelType modelType, double checkTime)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            // The material-diagram parameters combine MemberData, a 0 argument and the caller's
            // checkTime, so the returned model reflects the requested time.
            var sectLocation = new MatDiagramConcreteParam(MemberData, 0, checkTime);
            return rectModelFactory.GetModel(modelType, section as IReinforcedSection, sectLocation);
        }

        /// <summary>
        /// Computes cross-section characteristics from a model built at checkTime, which defaults
        /// to 2.4192E+06. Without an explicit type, the model type defaults to Cross_section.
        /// </summary>
        public override ISectModelCalcChar CalculateCssCharacteristics(object setup, object section, TypeOfCharacteristics typeOfCharacterstics, int componentMask, int subtractComponentMask = 0, double checkTime = 2.4192E+06, ReinfSectModelType reinfSectModelType = ReinfSectModelType.Cross_section)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            var sectLocation = new MatDiagramConcreteParam(MemberData, 0, checkTime);
            // The model is built exactly as in GetReinforcedSectionModel, so both methods give the
            // same model for the same arguments.
            var model = rectModelFactory.GetModel(reinfSectModelType, section as IReinforcedSection, sectLocation);
            // componentMask selects which section components enter the characteristics, and
            // subtractComponentMask, default 0, is handed to the calculator as SubtractMask.
            var sett = new CSSCharsSettings
            {
                CharsType = typeOfCharacterstics,
                ComponentMask = componentMask,
                SubtractMask = subtractComponentMask,
            };
            // CssCharsCalculator is called statically on the model and settings, and its output is
            // returned as it is.
            var outp = Services.Concrete.ServicePoint.Calculations.CssCharsCalculator.GetCssModelCharact(model, sett);
            return outp;
        }

        /// <summary>
        /// Creep and shrinkage calculation. Unlike most checks here, it passes the caller's
        /// checkTime into the input, and that time defaults to 2.4192E+06.
        /// </summary>
        public override IResultCheckBase CalculateAndShrinkageCoefficient(object setup, object section, double checkTime = 2.4192E+06)
        {
            var modelFactory = new ModelCreatorFactorySIA(setup as ICalculationSetup);
            var rectModelFactory = new Services.Concrete.SectionModel.ReinforcedSectModelFactory(modelFactory);
            var checkCreepShrinkage = new GALVENO.Services.Concrete.ServicePoint.Calculations.SIA.CalculateCreepAndShrinkageSIA(ConcreteSetup as IConcSetupSIA, ProjectDataConcrete as IProjectDataConcreteSIA, ProjectData, rectModelFactory);
            var calcInput = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, 0, 0, checkTime);
            return checkCreepShrinkage.Calculate(calcInput);
        }
        
        /// <summary>
        /// Exposes the shared load set, so COM callers can inspect what AddInternalForce has
        /// gathered.
        /// </summary>
        public InputLoads Loads { get { return inputLoads; } }

        public override void SetTime(double timeInstallation = 2.4192E+06)
        {
        }

        /// <summary>
        /// Adds one internal force to the shared load set, or replaces one already there. Loads are
        /// keyed on the combination type, load type and installation time together.
        /// </summary>
        public override void AddInternalForce(object forces, CombinationType combiType = CombinationType._default, LoadType loadType = LoadType._default, double timeInstallation = 2.4192E+06)
        {
            // Forces that are not IInternalForce fall through the pattern match, and the call then
            // changes nothing.
            if (forces is IInternalForce internalForce)
            {
                // Finds an existing load with the same key. Time is compared with exact double
                // equality, so 2.4192E+06 and a value that differs only by rounding count as
                // different keys.
                var load = inputLoads.Loads.Where(l => l.CombiType == combiType && l.LoadType == loadType && l.Time == timeInstallation).FirstOrDefault();
                // An existing entry has its force overwritten, not summed. For example, two calls
                // with the default combination, load type and time leave one entry holding the
                // second force.
                if (load != null)
                    load.LoadImpulse = internalForce;
                else
                    inputLoads.AddLoad(internalForce, combiType, loadType, timeInstallation);
            }
        }

        public override void AddActionStage(object forces, double timeInstallation = 2.4192E+06)
        {
        }

        public override void AddInitialToConcrete(ICssComponent component, InternalForce forces, double timeInstallation)
        {
        }

        public override void AddInitialToConcrete(ICssComponent component, PlaneDeformation plane, double timeInstallation)
        {
        }

        public override void AddInitialToReinforcement(IReinfBarBaseCom reinforcement, double stress, double timeInstallation = 2.4192E+06)
        {
        }

        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double shortTermLoss, double longTermLoss, double timeInstallation = 2.4192E+06)
        {
        }

        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double relaxation, double timeInstallation = 2.4192E+06)
        {
        }

        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double timeInstallation = 2.4192E+06)
        {
        }

        public override void AddPrestressEffect(object forces, LoadType loadType, double timeInstallation)
        {
        }

        /// <summary>
        /// Builds an SIA single-check project on the shared ContStorage from the section, the
        /// current loads and MemberData. Materials, the section, its extreme and the member are all
        /// registered in that project.
        /// </summary>
        public override void SerializeProjectData(object reinfSection, double checkTime, string filePath)
        {
            // The project is created on ContStorage, so the containers filled below belong to the
            // same storage that the base class and the material factory use.
            var proj = new GALVENO.Concrete.SingleCheckProject.SingleCheckProject(ContStorage, CountryCode.SIA, true);
            // Sets up the project operations for SIA before the GetProjectData and
            // GetProjectDataConcrete calls below.
            proj.InitProjectOperations(CountryCode.SIA);
            proj.ProjectOperations.GetProjectData().DateOfCreate = DateTime.Now;
            // Project metadata: the creation stamp comes from the local clock, and the description
            // marks the data as coming from the COM interface.
            proj.ProjectOperations.GetProjectData().Description = "Data from COM interface (GALVENO.InteropSupport)";
            // Default materials are taken from the section through the base helpers. Each as cast
            // gives null when the helper's result is not the expected material interface.
            proj.ProjectOperations.GetProjectDataConcrete().DefaultConcreteMaterial = GetDefaultMatConcrete(reinfSection) as StructModel.Libraries.Material.IMatConcrete;
            proj.ProjectOperations.GetProjectDataConcrete().DefaultReinforcementMaterial = GetDefaultMaterialReinforcement(reinfSection) as StructModel.Libraries.Material.IMatReinforcement;

            var checkMember = new SimpleCheckMember();
            // Links the new check member and the reinforced section in one standard section named
            // S1.
            var stdSection = new StandardSection { CheckMember = checkMember, ReinfSection = reinfSection as IReinforcedSection, Description = "S1" };
            // The extreme must be a StandardSectionExtreme; otherwise the as cast gives null and
            // the next line throws a NullReferenceException.
            var extreme = stdSection.CreateSectionExtreme() as StandardSectionExtreme;
            // The extreme takes the current inputLoads, so the stored loads are those gathered by
            // AddInternalForce before this call.
            extreme.LoadingInSection = inputLoads;
            // The extreme's time is fixed at 2.4192E+06, not at the checkTime argument.
            extreme.Time = 2.4192E+06;
            // The section goes into the project's single-check-section container, and
            // Refresh(false) runs on that container after the add.
            var cont = proj.ContainerStorage.GetContainer<Services.Concrete.ServicePoint.ISingleCheckSection>();
            cont.Add(stdSection);
            cont.Refresh(false);
            // Takes out whatever concrete member data GetAttribute returns and attaches this
            // object's MemberData in its place. This way the member carries the same data the
            // checks use.
            checkMember.RemoveAttribute(checkMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>());
            checkMember.AddAttribute(MemberData);
            // The check member is registered in the project's ICheckMember container.
            var storage = proj.ContainerStorage.GetContainer<ICheckMember>();
            storage.Add(checkMember);
            // Last of all, the reinforced section itself is registered with the project.
            proj.AddReinforcedSection(reinfSection as IReinforcedSection);
        }
    }
}
