/*
 * Holds the shared inputs of a concrete cross-section calculation (container storage, concrete and
 * general project data, calculation setup and member data) and hands them out through read-only
 * properties. The constructor stores these inputs and builds the longitudinal, stirrup, transverse
 * and tendon section creators at once. The cross-section factory is built on first read, from the
 * material factory a derived class supplies and the stored container storage. Two protected
 * helpers pull default concrete and reinforcement materials out of a section passed as a plain
 * object. Derived classes implement the abstract checks and loading steps, which take their setup
 * and section as object arguments.
 */
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.DataModel;
using System;
using System.Linq;
using GALVENO.Results.Checks;
using GALVENO.Analysis;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Common;

namespace GALVENO.InteropSupport
{

    //POZOR 1-ID MUSI byt pevny. (nutno dodefinovat GUID ve vsech tridach dedicich ze CalculationsBase)
    [System.Runtime.InteropServices.Guid("9A0BB2C8-3CAA-4788-83D4-E78C86FAE6A2")]      
    [System.Runtime.InteropServices.ComVisible(true)]
    public abstract class CalculationsBase
    {
        /// <summary>
        /// This is protected so derived classes can set it. It is read when cssFactory is built.
        /// </summary>
        protected IMaterialFactory matFactory;
        /// <summary>
        /// Kept as the concrete ContainerStorage type; the same object is passed to CssFactory when
        /// that is built and is returned by ContStorage.
        /// </summary>
        private ContainerStorage contStorage;
        private GALVENO.Services.Concrete.ProjectDataConcrete projectDataConcrete;
        private GALVENO.ProjectData.IProjectData projectData;
        private GALVENO.Services.Setup.CalculationSetup concreteSetup;
        private ConcreteMemberData memberData;
        /// <summary>
        /// Stays null until the CssFactory getter is first read.
        /// </summary>
        private CssFactory cssFactory;
        /// <summary>
        /// This and the three creator fields below are assigned once in the constructor and never
        /// replaced, so every read of their properties returns the same instance.
        /// </summary>
        private LongReinfLayerCreator longReinfCreator;
        private ReinfEasySectionCreator stirrupReinfCreator;
        private TransverseReinfCssCreator transvReinfCreator;
        private TendonsCssCreator tendonCreator;

        /// <summary>
        /// Stores each argument as given, with no null checks, so a null argument comes back as
        /// null from the matching property.
        /// </summary>
        public CalculationsBase(ContainerStorage contStorage, GALVENO.Services.Concrete.ProjectDataConcrete projectDataConcrete, GALVENO.ProjectData.IProjectData projectData, GALVENO.Services.Setup.CalculationSetup concreteSetup, ConcreteMemberData memberData)
        {
            this.contStorage = contStorage;
            this.projectDataConcrete = projectDataConcrete;
            this.projectData = projectData;
            this.concreteSetup = concreteSetup;
            this.memberData = memberData;

            // Derived classes set matFactory after this constructor has run, so cssFactory is
            // built on first use, in the CssFactory getter.
            // These creators get no container storage, unlike cssFactory. They do not share the
            // storage passed to this constructor.
            this.longReinfCreator = new LongReinfLayerCreator((IContainerStorage)null);
            // Unlike the three creators around it, this one is built with no constructor argument
            // at all.
            this.stirrupReinfCreator = new ReinfEasySectionCreator();
            this.transvReinfCreator = new TransverseReinfCssCreator((IContainerStorage)null);
            this.tendonCreator = new TendonsCssCreator((IContainerStorage)null);
        }

        /// <summary>
        /// Returns null until a derived class assigns matFactory.
        /// </summary>
        public IMaterialFactory MaterialFactory
        {
            get { return this.matFactory; }
        }
        /// <summary>
        /// Typed as the ICssFactory interface, although the cached instance is always a CssFactory.
        /// </summary>
        public ICssFactory CssFactory
        {
            get
            {
                // The first read fixes the factory: it is built from whatever matFactory holds at
                // that moment. Reassigning matFactory afterwards does not change the cached
                // instance. A read made before a derived class sets matFactory builds the factory
                // with a null material factory.
                if (this.cssFactory == null)
                    this.cssFactory = new CssFactory(this.matFactory, this.contStorage);
                return this.cssFactory;
            }
        }
        /// <summary>
        /// Exposes the stored concrete CalculationSetup only through its ICalculationSetup
        /// interface.
        /// </summary>
        public GALVENO.Services.Setup.ICalculationSetup ConcreteSetup
        {
            get
            {
                return this.concreteSetup;
            }
        }
        /// <summary>
        /// Same reference the constructor received as memberData, seen through the
        /// IConcreteMemberData interface.
        /// </summary>
        public IConcreteMemberData MemberData
        {
            get
            {
                return this.memberData;
            }
        }

        /// <summary>
        /// Same object as the constructor's projectDataConcrete, typed as IProjectDataConcrete.
        /// </summary>
        public IProjectDataConcrete ProjectDataConcrete
        {
            get
            {
                return this.projectDataConcrete;
            }
        }
        public GALVENO.ProjectData.IProjectData ProjectData
        {
            get
            {
                return this.projectData;
            }
        }

        /// <summary>
        /// Each call returns a fresh ReinfSection. The instance is not stored here and is not
        /// linked to contStorage, the factories or the creators.
        /// </summary>
        public IReinforcedSection CreateReinforcedSection()
        {
            return new ReinfSection();
        }

        /// <summary>
        /// Every read returns the one creator made in the constructor, so all callers share a
        /// single instance.
        /// </summary>
        public LongReinfLayerCreator LongReinfCreator
        {
            get
            {
                return this.longReinfCreator;
            }
        }
        public ReinfEasySectionCreator StirrupReinfCreator
        {
            get
            {
                return this.stirrupReinfCreator;
            }
        }
        public TransverseReinfCssCreator TransvReinfCreator
        {
            get
            {
                return this.transvReinfCreator;
            }
        }
        public TendonsCssCreator TendonCreator
        {
            get
            {
                return this.tendonCreator;
            }
        }

        /// <summary>
        /// Returns the same container storage object that the cached CssFactory receives.
        /// </summary>
        public ContainerStorage ContStorage
        {
            get
            {
                return this.contStorage;
            }
        }

        /// <summary>
        /// Takes the section as object so any value can be passed. It treats the material of the
        /// first component of the section's cross-section as the default concrete material.
        /// </summary>
        protected IMaterial GetDefaultMatConcrete(object reinfSection)
        {
            try
            {
                // A cast failure, a null anywhere along this chain, or an empty Items list throws
                // here and is caught below.
                return ((IReinforcedSection)reinfSection).CrossSection.Components.Items[0].Material;
            }
            catch
            {
                // Any exception is swallowed, so a null argument, a value that is not an
                // IReinforcedSection, or a section with no components all give null. Callers must
                // check for null rather than catch.
                return null;
            }
        }

        /// <summary>
        /// Works like GetDefaultMatConcrete, but reads the longitudinal reinforcement instead of
        /// the cross-section components.
        /// </summary>
        protected IMaterial GetDefaultMaterialReinforcement(object reinfSection)
        {
            try
            {
                // Takes the material of the first longitudinal reinforcement in sequence order.
                // First() throws on an empty sequence, and the catch below turns that into null.
                return ((IReinforcedSection)reinfSection).LongitudinalReinforcements.First().Material;
            }
            catch
            {
                // Null therefore means either that the section has no longitudinal reinforcement
                // or that the argument was not a usable IReinforcedSection. The two cases cannot
                // be told apart from the result.
                return null;
            }
        }

        // metody, které se napøíè všemi normami opakují  	

        //1
        public abstract IResultCheckBase CheckCapacity(object setup, object section, double checkTime);

        //2
        public abstract IResultCheckBase CheckRedistribution(object setup, object section, double checkTime);

        //3
        public abstract IResultCheckBase CheckResponse(object setup, object section, double checkTime);

        //4
        public abstract IResultCheckBase CheckMNKappaDiagram(object setup, object section, double checkTime);

        //5
        public abstract IResultCheckBase CheckShear(object setup, object section, double checkTime);

        //6
        public abstract IResultCheckBase CheckTorsion(object setup, object section, double checkTime);

        //7
        public abstract IResultCheckBase CheckInteraction(object setup, object section, double checkTime);

        //8
        public abstract IResultCheckBase CheckCrack(object setup, object section, double checkTime);

        //9
        public abstract IResultCheckBase CheckStressLimitation(object setup, object section, double checkTime); //nov metoda 1.4.2018

        //10
        public abstract IResultCheckBase CheckStiffness(object setup, object section, double checkTime); //nov metoda 1.4.2018

        //11
        public abstract IResultCheckBase CheckDeflection(object setup, object section, double checkTime);
        
        //12
        public abstract IResultCheckBase CheckDetailing(object setup, object section, double checkTime);

        //13
        public abstract IResultCheckBase CheckLinearStress(object setup, object section, double checkTime);

        //14
        public abstract IResultCheckBase CalculateLongtermLosses(object setup, object section, double checkTime);

        //15
        public abstract IResultCheckBase CalculateInitialStateOfCSS(object setup, object section, double checkTime);

        //16
        public abstract IResultCheckBase CalculateInternalForces2D(object setup, object section, double checkTime, CombinationType combinationType);

        //17
        public abstract IReinforcedSectModel GetReinforcedSectionModel(object setup, object section, ReinfSectModelType modelType, double checkTime); //nov metoda 08/2018

        //18
        public abstract ISectModelCalcChar CalculateCssCharacteristics(object setup, object section, TypeOfCharacteristics typeOfCharacterstics, int componentMask, int subtractComponentMask = 0, double checkTime = 2419200.0, ReinfSectModelType reinfSectModelType = ReinfSectModelType.ElasticModulus); //nov metoda 4.10.2018

        //19
        public abstract IResultCheckBase CalculateAndShrinkageCoefficient(object setup, object section, double checkTime = 2419200.0);

        //20
        public abstract IResultCheckBase CalculateStateOfCrossSection(object setup, object section, double checkTime= 2419200.0);

        //21
        public abstract IResultCheckBase CheckFatigue(object setup, object section, double checkTime = 2419200.0);


        //22
        public abstract IResultCheckBase DesignReinforcement(object setup, object section);

        //23
        public abstract void SetTime(double timeInstallation = 2419200.0);

        //24
        public abstract void AddInternalForce(object forces, CombinationType combiType = CombinationType.Characteristic,
                                              LoadType loadType = LoadType.Strain, double timeInstallation = 2419200.0);

        //28
        public abstract void AddActionStage(object forces, double timeInstallation = 2419200.0);

        //29
        public abstract void AddInitialToConcrete(ICssComponent component, InternalForce forces, double timeInstallation);
        
        //30
        public abstract void AddInitialToConcrete(ICssComponent component, PlaneDeformation plane, double timeInstallation);

        //31
        public abstract void AddInitialToReinforcement(IReinfBarBaseCom reinforcement, double stress, double timeInstallation = 2419200.0);
        
        //32
        public abstract void AddStressToTendon(ITendonBarCom tendon, double stress, double shortTermLoss, double longTermLoss,
                                                                    double timeInstallation = 2419200.0);

        //33
        public abstract void AddStressToTendon(ITendonBarCom tendon, double stress, double relaxation, double timeInstallation = 2419200.0);

        //34
        public abstract void AddStressToTendon(ITendonBarCom tendon, double stress, double timeInstallation = 2419200.0);

        //35
        public abstract void AddPrestressEffect(object forces, LoadType loadType, double timeInstallation);

        //36
        public abstract void SerializeProjectData(object reinfSection, double checkTime, string filePath);
       
    }
}
