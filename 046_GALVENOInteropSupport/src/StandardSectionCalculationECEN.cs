using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Concrete.Calculations;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.DataModel;
using GALVENO.DataStorage;
using GALVENO.Geometry2D;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Structure;

namespace GALVENO.InteropSupport
{
    /// <summary>
    /// Class for calculation of full section according to EC2
    /// </summary>
    [Guid("370C1EC4-5FBD-4F06-9094-CC14C08C6D43")]
    [ComVisible(true)]
    public class StandardSectionCalculationECEN : CalculationsBase
    {
        #region fields
        /// <summary>
        /// Load set shared by every check on this instance; loads added through the Add methods
        /// accumulate here and each later check reads the current contents.
        /// </summary>
        private InputLoads inputLoads;

        #endregion

        #region constructors and initializers
        /// <summary>
        /// Standard constructor for Com Object
        /// </summary>
        public StandardSectionCalculationECEN(NationalAnnexCode annexCode = NationalAnnexCode.CZ) :
            base(new ContainerStorage(new StorageImpl()), new ProjectDataConcreteEc2(),
                        new GALVENO.ProjectData.ProjectData()
                        {
                            CodeDependentData = new ProjectDataEc()
                            {
                                AnnexCode = annexCode,
                            }
                        },
                        new ConcSetupEc2(),
                        new ConcreteMemberDataEc2())
        {
            // Copies project-level values such as the national annex into the concrete setup, so
            // it runs after the base constructor has stored the project data objects.
            ConcreteSetup.UpdateConcreteSetup(ProjectData, ProjectDataConcrete);
            // The material factory is built on the same container storage the base class received,
            // so the materials it creates share that storage.
            matFactory = new MaterialFactoryECEN(ContStorage);
            // Created once per instance and never replaced, so the Loads property and every check
            // work on this same object.
            inputLoads = InputLoads.CreateSimpleLoadingInSection();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Check capacity - ULS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckCapacity(object setup, object section, double checkTime)
        {
            // Each call builds a new model factory from the setup passed in; the `as` cast gives
            // null instead of throwing when the setup is not an ICalculationSetup.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            // The `as` casts give null rather than throwing when the setup or project data is not
            // of the Eurocode type.
            CheckDiagramEC2 calculation = new CheckDiagramEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            // The section is cast with `as`, so an object that is not an IReinforcedSection
            // reaches the calculation as null. This check receives no time, so checkTime has no
            // effect here.
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check redistribution - ULS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckRedistribution(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the redistribution calculation in its
            // place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckRedistributionEC2 calculation = new CheckRedistributionEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            // Loads are read at call time, so loads added after an earlier check are included.
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check response - ULS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckResponse(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the response calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckResponseEC2 calculation = new CheckResponseEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check M-N-Kappa diagram - ULS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckMNKappaDiagram(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the M-N-Kappa calculator in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            MNKappaCalculatorEC2 calculation = new MNKappaCalculatorEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }
        /// <summary>
        /// Check shear - ULS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckShear(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the shear calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckShearEC2 calculation = new CheckShearEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check torsion - ULS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckTorsion(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the torsion calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckTorsionEC2 calculation = new CheckTorsionEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check M-N-V-T interaction - kinked M-N, V-N and T-N and N according to EC2 SK - ULS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckInteraction(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the interaction calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckInteractionEC2 calculation = new CheckInteractionEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check crack width - SLS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckCrack(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the crack width calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckCrackWidthEC2 calculation = new CheckCrackWidthEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check stress limiation - SLS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckStressLimitation(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the stress limitation calculation in its
            // place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckStressLimitationEC2 calculation = new CheckStressLimitationEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }
       
        /// <summary>
        /// Linear stress calculation - SLS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckLinearStress(object setup, object section, double checkTime)
        {
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            // Takes the setup and project data through their base types, so no Eurocode cast is
            // made here.
            CheckLinearStress calculation = new CheckLinearStress(ConcreteSetup,
                   ProjectDataConcrete, ProjectData, modelFactory);
            // Unlike most checks, this one passes checkTime to the calculation, so the result
            // depends on the time given.
            ICalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, time: checkTime);
            // The `as` cast returns null when the calculation gives a result of another type.
            ResLinearStress res = calculation.Calculate(param) as ResLinearStress;
            return res;            
        }

        /// <summary>
        /// Check stiffness - SLS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckStiffness(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the stiffness calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckStiffnessesEC2 calculation = new CheckStiffnessesEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check deflection - SLS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckDeflection(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the deflection calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            SlsDeflectionCalcEC2 calculation = new SlsDeflectionCalcEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check detailing requirements - SLS EC2 SK
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckDetailing(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the detailing calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckDetailingEC2 calculation = new CheckDetailingEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Check fatigue resistance according EC2 SK- ULS
        /// </summary>
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="checkTime">Check time</param>
        /// <returns>Result</returns>
        public override IResultCheckBase CheckFatigue(object setup, object section, double checkTime)
        {
            // Same sequence as the capacity check, with the fatigue calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CheckFatigueEC2 calculation = new CheckFatigueEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }

        /// <summary>
        /// Gets the reinfSectionModel
        /// <param name="setup">Set-up values</param>
        /// <param name="section">Section of check</param>
        /// <param name="modelType">Type of reinforced section model</param>
        /// <param name="checkTime">Check time</param>
        /// </summary>
        public override IReinforcedSectModel GetReinforcedSectionModel(object setup, object section, ReinfSectModelType modelType, double checkTime)
        {
            // Builds a section model without running a check; checkTime goes only into the
            // material diagram parameters.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            IMatDiagramConcreteParam param = new MatDiagramConcreteParam(MemberData, 0, checkTime);
            // The model type chosen by the caller decides which model the factory builds.
            return modelFactory.GetModel(modelType, section as IReinforcedSection, param, false);
        }
        /// <summary>
        /// Calculates the long-termlosses.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section data.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>result bearing the strain.</returns>
        public override IResultCheckBase CalculateLongtermLosses(object setup, object section, double checkTime)
        {
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            // This calculation takes the caller's setup as its concrete setup and uses newly
            // created project data objects, not the ones held by this instance.
            LongtermLossesEc2 calculation = new LongtermLossesEc2(setup as IConcSetupECEN, new ProjectDataConcreteEc2(),
                                                      new GALVENO.ProjectData.ProjectData(), modelFactory);
            // Passes checkTime to the calculation as the time of the result.
            ICalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, time: checkTime);
            return calculation.Calculate(param);
        }
        /// <summary>
        /// Calculates the initial state of cross section.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section data.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>result.</returns>
        public override IResultCheckBase CalculateInitialStateOfCSS(object setup, object section, double checkTime)
        {
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            // Like the long-term losses calculation, it uses the caller's setup and new project
            // data objects.
            InitialStateOfCSSEc2 calculation = new InitialStateOfCSSEc2(setup as IConcSetupECEN,
                new ProjectDataConcreteEc2(), new GALVENO.ProjectData.ProjectData(), modelFactory);
            ICalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData, time: checkTime);
            // The list holds only checkTime, so the calculation runs for that one time.
            List<double> times = new List<double>() { checkTime };
            // The setup must also be an IConcSetup; otherwise the cast gives null and reading
            // InitialstateOfCSS throws.
            return calculation.CalculateInAllTimes(param, times, (setup as IConcSetup).InitialstateOfCSS);
        }
        /// <summary>
        /// Calculate.
        /// </summary>
        /// <param name="typeOfCharacterstics">Type of calculated characteristics.</param>
        /// <param name="componentMask">Component mask for calculation.</param>
        /// <param name="subtractComponentMask">Components as a subtraction from the reinforced section.</param>
        /// <param name="checkTime">Time of calculation with rheology.</param>
        /// <param name="reinfSectModelType">The type of reinforced section model.</param>
        /// <returns>Returns calculated characteristics.</returns>
        /// <exception cref= "System.NullReferenceException">Thrown when missing calculator, missing region or missing bounding region with update.</exception>
        public override ISectModelCalcChar CalculateCssCharacteristics(
            object setup,
            object section,
            TypeOfCharacteristics typeOfCharacterstics,
            int componentMask,
            int subtractComponentMask = 0,
            double checkTime = 2.4192e+06,
            ReinfSectModelType reinfSectModelType = ReinfSectModelType.ShortTerm)
        {
            // Takes the setup only for building the model; no concrete setup or project data is
            // involved.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            IMatDiagramConcreteParam param = new MatDiagramConcreteParam(MemberData, 0, checkTime);
            // The section model is built for the requested model type at checkTime before any
            // characteristics are computed.
            IReinforcedSectModel reinfModel = modelFactory.GetModel(reinfSectModelType, section as IReinforcedSection, param, false);
            // The settings choose what is computed: the type of characteristics, the components
            // included, and the components subtracted from the section.
            ICSSCharsSettings settings = new CSSCharsSettings();
            settings.CharsType = typeOfCharacterstics;
            settings.ComponentMask = componentMask;
            settings.SubtractMask = subtractComponentMask;
            // The result comes from the section model alone; the input loads do not enter this
            // calculation.
            ISectModelCalcChar resModel = CssCharsCalculator.GetCssModelCharact(reinfModel, settings, false);
            return resModel;
        }
        /// <summary>
        /// Calculates the state of cross section.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section data.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns>result.</returns>
        public override IResultCheckBase CalculateStateOfCrossSection(object setup, object section, double checkTime)
        {
            // Same sequence as the checks, with the state of cross section calculator in its
            // place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            CrossSectionStateCalculatorEC2 calculation = new CrossSectionStateCalculatorEC2(ConcreteSetup as IConcSetupECEN,
                                                                 ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            // No time is passed here, so checkTime has no effect on the result.
            ICalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, inputLoads.LoadsInSection, MemberData);
            return calculation.Calculate(param);
        }
        /// <summary>
        /// Design reinforcement of RC cross section according to EC2
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <param name="section">The section data.</param>
        /// <returns>Result bearing the design reinforcement areas</returns>
        public override IResultCheckBase DesignReinforcement(object setup, object section)
        {
            // Same sequence as the checks, with the reinforcement design calculation in its place.
            ModelCreatorFactoryECEN factory = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
            ReinforcedSectModelFactory modelFactory = new ReinforcedSectModelFactory(factory);
            DesignReinforcementEC2 calculation = new DesignReinforcementEC2(ConcreteSetup as IConcSetupECEN,
                ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, modelFactory);
            // Loads returns the same inputLoads object the checks use, so the design sees the same
            // loads.
            CalculationInputParam param = new CalculationInputParam(section as IReinforcedSection, Loads.LoadsInSection, MemberData);
            IResultCheckBase res = calculation.Calculate(param);
            return res;
        }
        /// <summary>
        /// Gets the input loads.
        /// </summary>
        public InputLoads Loads
        {
            // Gives callers the live load object, not a copy, so changes made through it reach
            // every later check.
            get
            {
                return inputLoads;
            }
        }
        /// <summary>
        /// Sets the time.
        /// </summary>
        /// <param name="timeInstallation">The installation time.</param>
        public override void SetTime(double timeInstallation = 2.4192e+06)
        {

        }
        /// <summary>
        /// Adds the internal force.
        /// </summary>
        /// <param name="forces">The forces.</param>
        /// <param name="combiType">Type of the combi.</param>
        /// <param name="loadType">Type of the load.</param>
        /// <param name="timeInstallation">The installation time.</param>
        public override void AddInternalForce(object forces, CombinationType combiType = CombinationType.LinearCombination,
                                     LoadType loadType = LoadType.BeamLoadDraft, double timeInstallation = 2.4192e+06)
        {
            // A forces object that is not an IInternalForce is ignored without any error.
            if (forces is IInternalForce)
            {
                // At most one load is kept for each combination type, load type and installation
                // time; a matching load found here is overwritten, not duplicated.
                var newLoad = inputLoads.Loads.Where(l => l.CombiType == combiType && l.LoadType == loadType &&
                          l.Time == timeInstallation).FirstOrDefault();
                // When no load matches, a new entry is added, so a later call with the same key
                // replaces it.
                if (newLoad != null)
                {
                    // Only the force object is replaced; the existing entry keeps its combination
                    // type, load type and time.
                    newLoad.LoadImpulse = forces;
                }
                else inputLoads.AddLoad(forces, combiType, loadType, timeInstallation);
            }
        }
        /// <summary>
        /// Adds the action stage.
        /// </summary>
        /// <param name="forces">The forces.</param>
        /// <param name="timeInstallation">The installation time.</param>
        public override void AddActionStage(object forces, double timeInstallation = 2.4192e+06)
        {
            //---- blank method
        }
        /// <summary>
        /// Adds the initial to concrete.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="forces">The forces.</param>
        /// <param name="timeInstallation">The installation time.</param>
        public override void AddInitialToConcrete(ICssComponent component, InternalForce forces, double timeInstallation)
        {
            //---- blank method
        }
        /// <summary>
        /// Adds the initial to concrete.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="plane">The plane.</param>
        /// <param name="timeInstallation">The installation time.</param>
        public override void AddInitialToConcrete(ICssComponent component, PlaneDeformation plane, double timeInstallation)
        {
            //---- blank method
        }
        /// <summary>
        /// Adds the initial to reinforcement.
        /// </summary>
        /// <param name="reinforcement">The reinforcement.</param>
        /// <param name="stress">The stress.</param>
        /// <param name="timeInstallation">The installation time.</param>
        public override void AddInitialToReinforcement(IReinfBarBaseCom reinforcement, double stress,
                                             double timeInstallation = 2.4192e+06)
        {
            //---- blank method
        }
        /// <summary>
        /// Adds the tendon stress.
        /// </summary>
        /// <param name="tendon">The tendon.</param>
        /// <param name="stress">The stress.</param>
        /// <param name="shortTermLoss">The short term loss.</param>
        /// <param name="longTermLoss">The long term loss.</param>
        /// <param name="timeInstallation">The installation time.</param>
        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double shortTermLoss, double longTermLoss,
                                      double timeInstallation = 2.4192e+06)
        {
            //---- blank method
        }
        /// <summary>
        /// Adds the tendon stress.
        /// </summary>
        /// <param name="tendon">The tendon.</param>
        /// <param name="stress">The stress.</param>
        /// <param name="relaxation">The relaxation.</param>
        /// <param name="timeInstallation">The installation time.</param>
        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double relaxation, double timeInstallation = 2.4192e+06)
        {
            //---- blank method
        }
        /// <summary>
        /// Adds the tendon stress.
        /// </summary>
        /// <param name="tendon">The tendon.</param>
        /// <param name="stress">The stress.</param>
        /// <param name="timeInstallation">The installation time.</param>
        public override void AddStressToTendon(ITendonBarCom tendon, double stress, double timeInstallation = 2.4192e+06)
        {
            //---- blank method
        }
        /// <summary>
        /// Adds the prestress effect.
        /// </summary>
        /// <param name="forces">The forces.</param>
        /// <param name="loadType">Type of the load.</param>
        /// <param name="timeInstallation">The installation time.</param>
        public override void AddPrestressEffect(object forces, LoadType loadType, double timeInstallation)
        {
            //---- blank method
        }
        /// <summary>
        /// Adds the forces to ccs item.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="combiType">Type of the combi.</param>
        /// <param name="loadType">Type of the load.</param>
        public override void AddInternalForceToCssItem(ICssComponent component, InternalForce f, CombinationType combiType = CombinationType.LinearCombination,
                                          LoadType loadType = LoadType.Prestress)
        {
            // Each call is passed on to the load set unchanged, with no check for an existing load
            // on the same component.
            inputLoads.AddLoadToCssItem(component, f, combiType, loadType);
        }
        /// <summary>
        /// Adds the short term losses to tendon.
        /// </summary>
        /// <param name="tendon">The tendon.</param>
        /// <param name="losses">The losses.</param>
        /// <param name="installationTime">The installation time.</param>
        public void AddShortTermLossesToTendon(ITendonBarCom tendon, object losses, double installationTime)
        {
            // The losses are stored as a ShortTermLossesDraft load on the tendon at the given
            // installation time.
            inputLoads.AddLoadToTendon(tendon as ITendonBar, losses, LoadType.ShortTermLossesDraft, installationTime);
        }
        /// <summary>
        /// Adds the force to tendon.
        /// </summary>
        /// <param name="tendon">The tendon.</param>
        /// <param name="N">The n.</param>
        /// <param name="loadType">Type of the load.</param>
        public override void AddForceToTendon(ITendonBarCom tendon, double N, LoadType loadType = LoadType.Prestress)
        {
            // Only the axial force is set; the two other components are zero.
            InternalForce f = new InternalForce(N, 0, 0);
            // The `as` cast gives null when the tendon is not an ITendonBar.
            inputLoads.AddLoadToTendon(tendon as ITendonBar, f, loadType);
        }
        /// <summary>
        /// Serializes the project data.
        /// </summary>
        /// <param name="reinfSection">The reinforced section.</param>
        /// <param name="checkTime">The check time.</param>
        /// <param name="filePath">The file path.</param>
        public override void SerializeProjectData(object reinfSection, double checkTime, string filePath)
        {
            // The project is built on this instance's container storage, so the section and member
            // are added to containers in that storage.
            SingleCheckProject project = new SingleCheckProject(ContStorage);
            GALVENO.ProjectData.ProjectData projectData = new GALVENO.ProjectData.ProjectData()
            {
                DateOfCreate = DateTime.Now,
                Description = "Data from COM interface (GALVENO.InteropSupport)"
            };
            // Default materials are taken from the section being saved so the project's defaults
            // match its concrete and reinforcement.
            IMaterial matConcrete = GetDefaultMatConcrete(reinfSection);
            IMaterial matReinf = GetDefaultMaterialReinforcement(reinfSection);
            ProjectDataConcreteEc2 projectDataConcrete = new ProjectDataConcreteEc2()
            {
                DefaultConcreteMaterial = matConcrete as IMatConcrete,
                DefaultReinforcementMaterial = matReinf as IMatReinforcement
            };
            // Every serialized project holds this one section with the fixed description "S1" and
            // a new simple check member.
            StandardSection sectionOfCheck = new StandardSection()
            {
                CheckMember = new SimpleCheckMember(),
                ReinfSection = reinfSection as IReinforcedSection,
                Description = "S1"
            };
            // The extreme receives the live load set of this instance, so loads added before this
            // call go into the project.
            StandardSectionExtreme extreme = sectionOfCheck.CreateSectionExtreme() as StandardSectionExtreme;
            extreme.LoadingInSection = inputLoads;
            // The extreme time is a fixed value, not the checkTime argument.
            extreme.Time = 2.4192e+06;
            // The section is added to its container and the container is refreshed before the
            // member data is replaced.
            var containSection = project.ContainerStorage.GetContainer<ISingleCheckSection>();
            containSection.Add(sectionOfCheck);
            containSection.Refresh();
            // Removes any IConcreteMemberData already attached, so the member holds only this
            // instance's member data after the next line.
            sectionOfCheck.CheckMember.RemoveAttribute(sectionOfCheck.CheckMember.GetAttribute<IConcreteMemberData>());
            sectionOfCheck.CheckMember.AddAttribute(MemberData);
            // The check member gets its own container entry in addition to being referenced from
            // the section.
            var containMember = project.ContainerStorage.GetContainer<ICheckMember>();
            containMember.Add(sectionOfCheck.CheckMember);
            // Registers the reinforced section with the project last, after the section and member
            // containers are filled.
            project.AddReinforcedSection(reinfSection as IReinforcedSection);
        }
        #endregion
    }

}
