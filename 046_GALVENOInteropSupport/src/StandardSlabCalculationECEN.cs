/*
 * Runs concrete section checks from the shown Ec2 calculation classes on a slab cross-section for
 * COM clients, and can place that section and its loads into a single-check project. The
 * constructor fixes the storage, project data, setup and member data held by the base class and
 * creates one load set. AddInternalForce fills that load set, and each working Check method reads
 * it when it builds its calculation input. Those methods share one pattern: wrap the setup in
 * model factories, build an Ec2 check object, pack section, loads and member data into a
 * CalculationInputParam, and return the check's result. Several overrides return null or do
 * nothing.
 */
using GALVENO.Analysis;
using GALVENO.DataModel;
using GALVENO.DataStorage;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System;
using System.Linq;
using GALVENO.Concrete.Calculations;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.ReinforcedSection.Reinforcement;
using GALVENO.ProjectData;
using GALVENO.DataModel.Extensions;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2.SlsSetup;
using GALVENO.StructModel.Libraries.FiberComponent;
using GALVENO.StructModel.Libraries.Material.Eurocode2;
using GALVENO.StructModel.Structure;
using GALVENO.Services.Voids;

namespace GALVENO.InteropSupport
{
    /// <summary>
    /// The fixed GUID together with ComVisible(true) exposes the class to COM under a stable class
    /// identifier that COM clients can use to create it.
    /// </summary>
    [System.Runtime.InteropServices.Guid("ABD2E289-6107-4804-9F9D-C75039111A7B")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class StandardSlabCalculationECEN : CalculationsBase
    {
        #region Fields
        /// <summary>
        /// The only load set of this instance: every check reads its LoadsInPointOnMember2D, and
        /// SerializeProjectData assigns this same object to the slab extreme.
        /// </summary>
        private InputLoadsSlab inputLoads;  // Impulses can be added to this input loads with method AddInternalForce
        #endregion

        #region Constructor
        /// <summary>
        /// Each instance gets its own newly created storage, Ec2 concrete project data, project
        /// data with EC code-dependent data, concrete setup and member data, so instances share no
        /// state through the base.
        /// </summary>
        public StandardSlabCalculationECEN() 
            : base(new ContainerStorage(new StorageImpl()), new ProjectDataConcreteEc2(), new ProjectData.ProjectData() { CodeDependentData = new ProjectDataEc() }, new ConcSetupEc2(), new ConcreteMemberDataEc2())
        {
            // The material factory is built on ContStorage, the storage this instance inherits
            // from the base.
            matFactory = new MaterialFactoryECEN(ContStorage);
            // Starting with the simple point-on-2D-member loading means the checks have a load
            // collection to read even before any AddInternalForce call.
            inputLoads = InputLoadsSlab.CreateSimpleLoadingInPointMember2D();
        }
        #endregion

        /// <summary>
        /// The setup feeds an ECEN model creator factory, which a reinforced section model factory
        /// wraps before the capacity diagram check runs. The `as` casts yield null when setup or
        /// section does not implement the expected interface, and that null is passed on.
        /// </summary>
        public override IResultCheckBase CheckCapacity(object setup, object section, double checkTime)
        {
            var modelCreatorFactory = new ModelCreatorFactoryECEN( setup as ICalculationSetup);
            var modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory);

            var checkDiagram = new CheckDiagramEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            // checkTime is not read here; the input always carries 24192000, the same value used
            // as default installation time in the load methods, along with the two zeros,
            // FastLoading and a null last argument.
            var calcInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 24192000,
                TypeOfSLSCalculation.FastLoading, null);
            return checkDiagram.Calculate(calcInputParam);
        }

        /// <summary>
        /// Same steps as CheckCapacity, with the result coming from the Ec2 response check.
        /// </summary>
        public override IResultCheckBase CheckResponse(object setup, object section, double checkTime)                               
        {
            var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            var modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory);

            var checkDiagram = new CheckResponseEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            var calcInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 24192000,
                TypeOfSLSCalculation.FastLoading, null);
            return checkDiagram.Calculate(calcInputParam);
        }

        /// <summary>
        /// Returns null, so this class gives no shear result.
        /// </summary>
        public override IResultCheckBase CheckShear(object setup, object section, double checkTime)                               
        {
            return null;
        }

        /// <summary>
        /// Returns null, so this class gives no torsion result.
        /// </summary>
        public override IResultCheckBase CheckTorsion(object setup, object section, double checkTime)                               
        {
            return null;
        }

        /// <summary>
        /// Same steps as CheckCapacity, with the Ec2 interaction check doing the calculation.
        /// </summary>
        public override IResultCheckBase CheckInteraction(object setup, object section, double checkTime)                               
        {
            var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            var modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory);

            var checkDiagram = new CheckInteractionEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            var calcInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 24192000,
                TypeOfSLSCalculation.FastLoading, null);
            return checkDiagram.Calculate(calcInputParam);
        }

        /// <summary>
        /// Unlike the capacity, response, interaction and detailing checks, the crack width check
        /// takes its concrete setup from the ConcreteSetup property instead of the setup argument;
        /// the argument still drives the model creator factory. Stress limitation, stiffness and
        /// deflection below work the same way.
        /// </summary>
        public override IResultCheckBase CheckCrack(object setup, object section, double checkTime)                                        
        {
            var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            var modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory);

            var checkCrackWidthCalc = new CheckCrackWidthEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            var calcInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 24192000,
                                                           TypeOfSLSCalculation.FastLoading, null);
            return checkCrackWidthCalc.Calculate(calcInputParam);
        }

        /// <summary>
        /// Stress limitation check, built from ConcreteSetup and run with the same fixed input as
        /// the other checks.
        /// </summary>
        public override IResultCheckBase CheckStressLimitation(object setup, object section, double checkTime)                               
        {
            var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            var modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory);

            var checkStressLimit = new CheckStressLimitationEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            var calcInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 24192000,
                                                           TypeOfSLSCalculation.FastLoading, null);

            return checkStressLimit.Calculate(calcInputParam);
        }

        /// <summary>
        /// Stiffness check, built from ConcreteSetup and run with the same fixed input.
        /// </summary>
        public override IResultCheckBase CheckStiffness(object setup, object section, double checkTime)                               
        {
            var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            var modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory);

            var checkStyffness = new CheckStiffnessesEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            var calcInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 24192000,
                                                           TypeOfSLSCalculation.FastLoading, null);

            return checkStyffness.Calculate(calcInputParam);
        }            

        /// <summary>
        /// Deflection calculation, also built from ConcreteSetup and run with the same fixed input.
        /// </summary>
        public override IResultCheckBase CheckDeflection(object setup, object section, double checkTime)                               
        {
            var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            var modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory);

            var deflection = new SlsDeflectionCalcEC2(ConcreteSetup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            var calcInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 24192000,
                                                           TypeOfSLSCalculation.FastLoading, null);
            return deflection.Calculate(calcInputParam);
        }

        /// <summary>
        /// Detailing takes its concrete setup from the setup argument, as the capacity check does.
        /// </summary>
        public override IResultCheckBase CheckDetailing(object setup, object section, double checkTime)                               
        {
            var modelCreatorFactory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            var modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory);

            var checkDetailing = new CheckDetailingEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            var calcInputParam = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInPointOnMember2D, MemberData, 0, 0, 24192000,
                                                           TypeOfSLSCalculation.FastLoading, null);

            return checkDetailing.Calculate(calcInputParam);
        }

        /// <summary>
        /// Returns null: no long-term losses are calculated for this slab.
        /// </summary>
        public override IResultCheckBase CalculateLongtermLosses(object setup, object section, double checkTime)                               
        {
            return null;
        }

        /// <summary>
        /// Returns null: no initial state of the cross-section is calculated.
        /// </summary>
        public override IResultCheckBase CalculateInitialStateOfCSS(object setup, object section, double checkTime)                               
        {
            return null;
        }

        /// <summary>
        /// Returns null for every model type, so callers get no reinforced section model from this
        /// class.
        /// </summary>
        public override IReinforcedSectModel GetReinforcedSectionModel(object setup, object section, ReinfSectModelType modelType, double checkTime)                                
        {
            return null;
        }

        /// <summary>
        /// Returns null: no linear stress result.
        /// </summary>
        public override IResultCheckBase CheckLinearStress(object setup, object section, double checkTime)                               
        {
            return null;
        }

        #region Public methods

        /// <summary>
        /// Exposes the same InputLoadsSlab the checks read, so a caller can inspect or change the
        /// loads directly.
        /// </summary>
        public InputLoadsSlab Loads
        {
            get { return inputLoads; }
        }


        /// <summary>
        /// Does nothing; the checks keep using the fixed time in each CalculationInputParam.
        /// </summary>
        public override void SetTime(double timeInstallation = 24192000)                               
        {
            
        }

        /// <summary>
        /// Keeps one entry per combination type, load type and time: a matching load gets its
        /// LoadImpulse replaced, otherwise a new load is added. Example: two calls with Basic, Dead
        /// and 24192000 leave one entry holding the second forces, while a later call with another
        /// loadType adds a second entry. Objects that do not implement IInternalForceMember2D are
        /// ignored without error.
        /// </summary>
        public override void AddInternalForce(object forces, CombinationType combiType = CombinationType.Basic, LoadType loadType = LoadType.Dead, double timeInstallation = 24192000)                               
        {
            if (forces is IInternalForceMember2D)
            {
                // If several loads already match, FirstOrDefault picks the first and only that one
                // is updated.
                var load = inputLoads.Loads.Where(l => l.CombiType == combiType && l.LoadType == loadType && l.Time == timeInstallation).FirstOrDefault();
                if (load != null)
                    load.LoadImpulse = forces;
                else
                    inputLoads.AddLoad(forces, combiType, loadType, timeInstallation);
            }
        }

        /// <summary>
        /// Does nothing: action stages are not recorded by this class.
        /// </summary>
        public override void AddActionStage(object forces, double timeInstallation = 24192000)                               
        {
        }

        /// <summary>
        /// Does nothing, like the other initial-state and tendon overloads below; none of them
        /// change the loads or the section.
        /// </summary>
        public override void AddInitialToConcrete(ICssComponent component, GALVENO.Common.InternalForce forces, double timeInstallation)                               
        {
        }

        public override void AddInitialToConcrete(ICssComponent component, GALVENO.Common.PlaneDeformation plane, double timeInstallation)                               
        {
            
        }

        public override void AddInitialToReinforcement(IReinfBarBaseCom reinforcement, double stress, double timeInstallation = 24192000)                               
        {
            
        }

        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double shortTermLoss, double longTermLoss, double timeInstallation = 24192000)                                
        {
            
        }

        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double relaxation, double timeInstallation = 24192000)                                
        {
            
        }

        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double timeInstallation = 24192000)                               
        {

        }

        public override void AddPrestressEffect(object forces, LoadType loadType, double timeInstallation)                               
        {
            
        }

        /// <summary>
        /// Builds a single-check project around the given section: a StandardSlab with a new check
        /// member that carries this instance's loads and member data, registered in the project's
        /// containers.
        /// </summary>
        public override void SerializeProjectData(object reinfSection, double checkTime, string filePath)                               
        {
            SingleCheckProject p = new SingleCheckProject(ContStorage);
            ProjectData.ProjectData prd = new ProjectData.ProjectData
            {
                DateOfCreate = DateTime.Now,
                Description = "Data from COM interface (GALVENO.InteropSupport)"
            };

            // Both default materials come from the given section and go into the Ec2 concrete
            // project data built next.
            var matConcrete = GetDefaultMatConcrete(reinfSection);
            var matReinforcement = GetDefaultMaterialReinforcement(reinfSection);

            ProjectDataConcreteEc2 pdata = new ProjectDataConcreteEc2(){
                DefaultConcreteMaterial = matConcrete as IMatConcrete,
                DefaultReinforcementMaterial = matReinforcement as IMatReinforcement
            };
            StandardSlab sectIsolatedBeam = new StandardSlab { CheckMember = new SimpleCheckMember(), ReinfSection = reinfSection as IReinforcedSection, Description = "S1" };
            // CreateSectionExtreme's result is cast with `as`; if it is not a StandardSlabExtreme,
            // extremeForces is null and the next line throws a NullReferenceException.
            StandardSlabExtreme extremeForces = sectIsolatedBeam.CreateSectionExtreme() as StandardSlabExtreme;

            // The extreme gets this instance's InputLoadsSlab object, and its time is the fixed
            // 24192000 whatever checkTime holds.
            extremeForces.LoadingInSlab = inputLoads;
            extremeForces.Time = 24192000;

            // The slab is added to the project's ISingleCheckSection container and the container
            // refreshed before its check member's attributes are changed.
            var sections = p.ContainerStorage.GetContainer<ISingleCheckSection>();
            sections.Add(sectIsolatedBeam);
            sections.Refresh();

            // Swaps whatever IConcreteMemberData the new check member carries for this instance's
            // MemberData, so the stored member uses the same member data as the checks.
            sectIsolatedBeam.CheckMember.RemoveAttribute(sectIsolatedBeam.CheckMember.GetAttribute<IConcreteMemberData>());
            sectIsolatedBeam.CheckMember.AddAttribute(MemberData);

            // The check member is also registered in the project's ICheckMember container.
            var members = p.ContainerStorage.GetContainer<ICheckMember>();
            members.Add(sectIsolatedBeam.CheckMember);

            // The reinforced section is added to the project last; an argument that is not an
            // IReinforcedSection reaches this call as null.
            p.AddReinforcedSection(reinfSection as IReinforcedSection);
        }
        #endregion
    }
}
