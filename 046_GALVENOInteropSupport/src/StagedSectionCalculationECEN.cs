/*
 * Runs concrete section checks over COM on one staged reinforced section, using the Ec2
 * calculation classes. Each instance keeps two mutable load sets: section loads in `inputLoads`
 * and staged loads in `inputLoadsActionStages`, which hold permanent loads, prestress, initial
 * concrete and reinforcement states, and tendon stresses. Callers fill these through the `Add*`
 * and `SetTime` methods before calling a check, because every check reads them at the moment it is
 * called. Most `Check*` methods follow one pipeline. They build a model factory from the setup and
 * run `CalculateInitials`, which pushes the staged loads through `SectionUpdater` to get section
 * results and a section extreme. They then merge both load sets with `PrepareStagedLoad` and hand
 * one `CalculationInputParam` to a specific Ec2 check class.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Common.Prestress;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.Concrete.SingleCheckProject.Results;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.ProjectData;
using GALVENO.ProjectData.Serialization;
using GALVENO.ServiceTypes;
using GALVENO.Services;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using MatConcrete = GALVENO.StructModel.Libraries.Material.ECEN.MatConcrete;

namespace GALVENO.InteropSupport;

 

/// <summary>
/// COM-visible calculator for a single staged section. It owns its own container storage and
/// project data, so separate instances never share loads or results.
/// </summary>
[Guid("F51E55B8-2F74-429E-A1AB-3C4CCBDD3FEA")]
[ComVisible(true)]
public  class StagedSectionCalculationECEN : CalculationsBase
{
    /// <summary>
    /// Section loads, keyed by combination type, load type and time. `AddInternalForce` inserts or
    /// replaces entries here, and `SetTime` moves its `Time`. `CalculateInitials` attaches it as
    /// the section extreme's `LoadingInSection`.
    /// </summary>
    internal InputLoadsStagedSectionExtreme inputLoads;
    /// <summary>
    /// Staged loads, passed by reference as `ActionStages` of every `StagedSection` built here. All
    /// the `AddActionStage`, `AddInitialTo*`, `AddStressToTendon` and `AddPrestressEffect` methods
    /// write into its lists and mode flags.
    /// </summary>
    internal InputLoadsActionStages inputLoadsActionStages;

    /// <summary>
    /// The base class receives fresh storage, Ec2 concrete project data, project data carrying the
    /// chosen national annex, an Ec2 setup and Ec2 member data. The annex code therefore applies to
    /// every check this instance runs.
    /// </summary>
    public StagedSectionCalculationECEN(NationalAnnexCode annexCode = NationalAnnexCode.Default) : base(new ContainerStorage(new GALVENO.DataStorage.StorageImpl()), new ProjectDataConcreteEc2(), new GALVENO.ProjectData.ProjectData() { CodeDependentData = new ProjectDataEc() { AnnexCode = annexCode } }, new ConcSetupEc2(), new Services.MemberData.Concrete.Ec2.ConcreteMemberDataEc2())
    {

        // This must run after the base constructor has stored `ProjectData` and
        // `ProjectDataConcrete`, because it reads both to configure the concrete setup.
        ConcreteSetup.UpdateConcreteSetup(this.ProjectData, this.ProjectDataConcrete);
        // The material factory is bound to this instance's container storage, so any materials it
        // creates land in the same storage the project later uses.
        this.matFactory = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(ContStorage);
        // The default section loading is created at time 2419200. This is the same default time
        // that `SetTime`, `AddInternalForce` and the other `Add*` methods use, so entries added
        // with defaults line up with it.
        inputLoads = InputLoadsStagedSectionExtreme.CreateSimpleLoadingInSection(2419200);
        // This starts an empty staged-load set whose lists the `Add*` methods later fill.
        inputLoadsActionStages = InputLoadsActionStages.CreateActionStages();
    }

    /// <summary>
    /// Capacity check. It shows the common pipeline shared by the response, shear, torsion,
    /// interaction, crack, stress, stiffness, deflection, detailing and fatigue checks below, which
    /// differ only in the Ec2 calculation class they build.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckCapacity(object setup, object section, double checkTime)
    {
        // Setup arrives as `object` from COM and is cast with `as`. A setup of the wrong type
        // reaches the factory as null rather than failing here.
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        // This must come before the input parameters are built. It produces `sectionResults` and
        // `sectionExtreme`, the last two arguments of `CalculationInputParam`, from the current
        // staged loads.
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);
       
        // The staged and section loads are merged anew on every call. A load added between two
        // checks is therefore included in the second one without any reset.
        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        // `checkTime` is forwarded together with the linearized SLS time mode and the results from
        // `CalculateInitials`. The same argument list is used by every pipeline check in this
        // class.
        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        // `CheckDiagramEC2` evaluates the prepared input for the capacity result.
        var calculation = new CheckDiagramEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        return calculation.Calculate(inputParam);
    }

    /// <summary>
    /// Response check: same pipeline as `CheckCapacity`, ending in `CheckResponseEC2`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckResponse(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);

        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new CheckResponseEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);

        return calculation.Calculate(inputParam);
    }
    /// <summary>
    /// Shear check: same pipeline as `CheckCapacity`, ending in `CheckShearEC2`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckShear(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);


        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new CheckShearEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        return calculation.Calculate(inputParam);
    }
    /// <summary>
    /// Torsion check: same pipeline as `CheckCapacity`, ending in `CheckTorsionEC2`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckTorsion(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);


        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new CheckTorsionEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        return calculation.Calculate(inputParam);
    }
    /// <summary>
    /// Interaction check: same pipeline as `CheckCapacity`, ending in `CheckInteractionEC2`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckInteraction(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);

        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new CheckInteractionEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        return calculation.Calculate(inputParam);
    }
    /// <summary>
    /// Crack width check: same pipeline as `CheckCapacity`, ending in `CheckCrackWidthEC2`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckCrack(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);


        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new CheckCrackWidthEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);

        return calculation.Calculate(inputParam);
    }
    /// <summary>
    /// Stress limitation check: same pipeline as `CheckCapacity`, ending in
    /// `CheckStressLimitationEC2`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckStressLimitation(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);

        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new CheckStressLimitationEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        return calculation.Calculate(inputParam);
    }
    /// <summary>
    /// Stiffness check: same pipeline as `CheckCapacity`, ending in `CheckStiffnessesEC2`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckStiffness(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);

        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new CheckStiffnessesEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        return calculation.Calculate(inputParam);
    }
    /// <summary>
    /// Deflection check: same pipeline as `CheckCapacity`, ending in `SlsDeflectionCalcEC2`.
    /// `ProjectData` here is the same property other methods reach as `this.ProjectData`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckDeflection(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);

        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new SlsDeflectionCalcEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, ProjectData, factory);

        return calculation.Calculate(inputParam);
    }
    public override Results.Checks.IResultCheckBase CheckLinearStress(object setup, object section, double checkTime)
    {
        return null;
    }
    /// <summary>
    /// Detailing check: same pipeline as `CheckCapacity`, ending in `CheckDetailingEC2`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckDetailing(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);

        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new CheckDetailingEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        return calculation.Calculate(inputParam);
    }
    /// <summary>
    /// Fatigue check: same pipeline as `CheckCapacity`, ending in `CheckFatigueEC2`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CheckFatigue(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        ISectionExtremeBase sectionExtreme;
        Results.Checks.IResultInSectionCaseProvider sectionResults;
        this.CalculateInitials(section as IReinforcedSection, setup as IConcSetupECEN, factory, checkTime, out sectionResults, out sectionExtreme);

        var loadInSection = Concrete.Calculations.CalculationControl.LoadsInSectionFactory.PrepareStagedLoad(inputLoadsActionStages.LoadsInSection, inputLoads.LoadsInSection);

        var inputParam = new Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime, TypeOfSLSCalculation.VertToLinearizedTime, null, null, null, sectionResults, sectionExtreme);
        var calculation = new CheckFatigueEC2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        return calculation.Calculate(inputParam);
    }

    /// <summary>
    /// Unlike the check pipeline, this skips `CalculateInitials` and does not merge in
    /// `inputLoads`. It feeds only the staged loads together with prestress into one `Calculate`
    /// call at `checkTime`.
    /// </summary>
    public override Results.Checks.IResultCheckBase CalculateLongtermLosses(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        var calculation = new LongtermLossesEc2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        // This uses the shorter input-parameter form with no section results or extreme, so the
        // losses come only from the section and the staged prestress loads.
        var inputParam = new GALVENO.Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, inputLoadsActionStages.LoadsInSectionWithPrestress, MemberData, 0, 0, checkTime);
        return calculation.Calculate(inputParam);
    }
    /// <summary>
    /// Computes the initial state of the cross-section from section loads plus the concrete initial
    /// loads. `CalculateInitials` is not called first.
    /// </summary>
    public override Results.Checks.IResultCheckBase CalculateInitialStateOfCSS(object setup, object section, double checkTime)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        var calculation = new InitialStateOfCSSEc2(setup as IConcSetupECEN, ProjectDataConcrete as IProjectDataConcreteEc2, this.ProjectData, factory);
        // A fresh collection is filled here so that neither source collection is changed by adding
        // the other's loads.
        var loadInSection = new GALVENO.Common.LoadsInSection();
        loadInSection.AddLoads(inputLoads.LoadsInSection);
        loadInSection.AddLoads(inputLoadsActionStages.ConcreteLoads);

        var inputParam = new GALVENO.Concrete.Calculations.CalculationInputParam(section as IReinforcedSection, loadInSection, MemberData, 0, 0, checkTime);
        // A one-element time list makes the multi-time calculation evaluate only at `checkTime`.
        var times = new List<double> { checkTime };
        // The initial-state mode is read from the setup. A setup that is not an `IConcSetup` makes
        // this line throw a `NullReferenceException`.
        return calculation.CalculateInAllTimes(inputParam, times, (setup as IConcSetup).InitialstateOfCSS);
    }
    public override IReinforcedSectModel GetReinforcedSectionModel(object setup, object section, ReinfSectModelType modelType, double checkTime)
    {
        return null;
    }
    /// <summary>
    /// Cross-section characteristics are computed straight from the section model, without any
    /// loads or staged results. `checkTime` defaults to 2419200, and the model type defaults to
    /// `CommittedRC`.
    /// </summary>
    public override ISectModelCalcChar CalculateCssCharacteristics(object setup, object section, TypeOfCharacteristics typeOfCharacterstics, int componentMask, int subtractComponentMask = 0, double checkTime = 2419200, ReinfSectModelType reinfSectModelType = ReinfSectModelType.CommittedRC)
    {
        var moddelFctr = new ModelCreatorFactoryECEN(setup as ICalculationSetup);
        var factory = new ReinforcedSectModelFactory(moddelFctr);
        // Material diagram parameters come from this instance's member data at `checkTime`. The
        // concrete properties in the model therefore follow the time passed in.
        var matDiagramParam = new MatDiagramConcreteParam(MemberData, 0,checkTime);
        // The caller's `reinfSectModelType` selects which model variant the factory builds for the
        // section.
        var model = factory.GetModel(reinfSectModelType, section as IReinforcedSection, matDiagramParam, false);

        // The characteristic type and both component masks pass unchanged from the COM caller into
        // the settings.
        var settings = new CSSCharsSettings();
        settings.CharsType = typeOfCharacterstics;
        settings.ComponentMask = componentMask;
        settings.SubtractMask = subtractComponentMask;
        var charsCalc = CssCharsCalculator.GetCssModelCharact(model, settings, false);
        return charsCalc;
    }

    /// <summary>
    /// The live instance is returned, not a copy. A caller that edits it directly changes what the
    /// next check uses.
    /// </summary>
    public InputLoadsStagedSectionExtreme Loads => inputLoads;

    /// <summary>
    /// The live staged-load instance, with the same sharing as `Loads`.
    /// </summary>
    public InputLoadsActionStages ActionStagesLoads => inputLoadsActionStages;
    /// <summary>
    /// This moves only the time of the section loading. Existing entries in either load set keep
    /// the times they were added with.
    /// </summary>
    public override void SetTime(double timeInstallation = 2419200)
    {

        inputLoads.Time = timeInstallation;

    }

    /// <summary>
    /// Inserts or replaces one section load keyed by combination type, load type and time. The time
    /// is compared with exact `==`. For example, two calls with all defaults leave one entry
    /// holding the second force. A call at 2419201 adds a second entry. Objects that are not
    /// `IInternalForce` are ignored silently.
    /// </summary>
    public override void AddInternalForce(object forces, CombinationType combiType = CombinationType.WithNonExceedProbability, LoadType loadType = LoadType.ShrinkSelfWeight, double timeInstallation = 2419200)
    {
        if (forces is IInternalForce)
        {
            // The first entry matching all three keys is taken. If a caller has edited the list
            // through `Loads` and created duplicates, later duplicates are never updated here.
            var load = inputLoads.Loads.Where(l => (l.CombiType == combiType) && (l.LoadType == loadType) && (l.Time == timeInstallation)).FirstOrDefault();
            if (load != null)
            {
                load.LoadImpulse = forces;
            }
            else inputLoads.AddLoad(forces, combiType, loadType, timeInstallation);

        }
    }

    /// <summary>
    /// Inserts or replaces a permanent staged load at `timeInstallation`, compared exactly. Only
    /// the concrete `InternalForce` type is accepted here, which is narrower than the interface
    /// `AddInternalForce` accepts. Anything else is ignored.
    /// </summary>
    public override void AddActionStage(object forces, double timeInstallation = 2419200)
    {
        if (forces is InternalForce)
        {
            var load = inputLoadsActionStages.PermanentLoad.Where(l => l.Time == timeInstallation && l.LoadType == LoadType.PermanentLoad && l.CombiType == CombinationType.WithNonExceedProbabilityS).FirstOrDefault();
            if (load != null)
                load.LoadImpulse = forces;
            else
            {
                // New entries always get the permanent load type and the
                // `WithNonExceedProbabilityS` combination, so the lookup above finds them on the
                // next call with the same time.
                load = new InputLoad();
                load.LoadImpulse = forces;
                load.Time = timeInstallation;
                load.LoadType = LoadType.PermanentLoad;
                load.CombiType = CombinationType.WithNonExceedProbabilityS;
                inputLoadsActionStages.PermanentLoad.Add(load);
            }

        }

    }
    /// <summary>
    /// Sets a user-defined initial concrete state given as forces. The mode flags belong to the
    /// whole staged-load set, so the last call of either overload decides `CssEffectType` for every
    /// concrete entry. A null `forces` changes nothing, not even the flags.
    /// </summary>
    public override void AddInitialToConcrete(ICssComponent component, InternalForce forces, double timeInstallation)
    {
        if (forces != null)
        {
            inputLoadsActionStages.InitialDetermination = InitialDetermination.UserDefined;
            inputLoadsActionStages.CssEffectType = CssEffectType.ByForces;
            // Entries are keyed by component, `PlaneDeformation` type, combination and exact time.
            // This overload and the plane overload therefore replace each other's entry for the
            // same component and time. If `component` is not an `ElementBase`, the search looks
            // for null.
            var inpLoad = inputLoadsActionStages.ConcreteForces.Where(c => c.Components.Contains(component as ElementBase) && c.LoadType == LoadType.PlaneDeformation
                                                                               && c.CombiType == CombinationType.WithNonExceedProbabilityS && c.Time == timeInstallation).FirstOrDefault();
            if (inpLoad != null)
                inpLoad.LoadImpulse = forces;
            else
            {
                // Each new entry targets exactly one component, held in a one-element array.
                List<ElementBase> list = new List<ElementBase>();
                list.Add(component as ElementBase);
                inpLoad = new InputLoadInComponent();
                inpLoad.Components = list.ToArray();
                inpLoad.LoadImpulse = forces;
                inpLoad.Time = timeInstallation;
                inpLoad.LoadType = LoadType.PlaneDeformation;
                inpLoad.CombiType = CombinationType.WithNonExceedProbabilityS;
                inputLoadsActionStages.ConcreteForces.Add(inpLoad);

            }
        }
    }
    /// <summary>
    /// Same as the forces overload, but the impulse is a plane deformation and `CssEffectType`
    /// becomes `ByPlaneDeformation`. A null plane changes nothing.
    /// </summary>
    public override void AddInitialToConcrete(ICssComponent component, PlaneDeformation plane, double timeInstallation)
    {
        if (plane != null)
        {
            inputLoadsActionStages.InitialDetermination = InitialDetermination.UserDefined;
            inputLoadsActionStages.CssEffectType = CssEffectType.ByPlaneDeformation;
            // The lookup key matches the forces overload exactly, so switching overloads for a
            // component at the same time overwrites the stored impulse instead of adding a second
            // entry.
            var inpLoad = inputLoadsActionStages.ConcreteForces.Where(c => c.Components.Contains(component as ElementBase) &&
            c.LoadType == LoadType.PlaneDeformation && c.CombiType == CombinationType.WithNonExceedProbabilityS && c.Time == timeInstallation).FirstOrDefault();
            if (inpLoad != null)
                inpLoad.LoadImpulse = plane;
            else
            {
                List<ElementBase> list = new List<ElementBase>();
                list.Add(component as ElementBase);
                inpLoad = new InputLoadInComponent();
                inpLoad.Components = list.ToArray();
                inpLoad.LoadImpulse = plane;
                inpLoad.Time = timeInstallation;
                inpLoad.LoadType = LoadType.PlaneDeformation;
                inpLoad.CombiType = CombinationType.WithNonExceedProbabilityS;
                inputLoadsActionStages.ConcreteForces.Add(inpLoad);
            }
        }
    }

    /// <summary>
    /// Stores an initial reinforcement stress as the X component of an `InternalStress`. This
    /// method does not touch `InitialDetermination` or any other mode flag.
    /// </summary>
    public override void AddInitialToReinforcement(IReinfBarBaseCom reinforcement, double stress, double timeInstallation = 2419200)
    {
        var inten = new InternalStress();
        inten.X = stress;

        // The time is matched with `IsEqual` instead of `==`, so a time that differs only within
        // that comparison's tolerance still updates the existing entry.
        var inpLoad = inputLoadsActionStages.ReinforcementForces.Where(c => c.Components.Contains(reinforcement as ElementBase) && (c.Time).IsEqual(timeInstallation) && c.LoadType == LoadType.InitialReinforceStress && c.CombiType == CombinationType.WithNonExceedProbabilityS).FirstOrDefault();
        if (inpLoad != null)
        {
            inpLoad.LoadImpulse = inten;
            // The time is rewritten on a match, so the entry takes on the exact time value of the
            // latest call.
            inpLoad.Time = timeInstallation;
            return;
        }

        IList<ElementBase> list = new List<ElementBase>();
        list.Add(reinforcement as ElementBase);
        inpLoad = new InputLoadInComponent();
        inpLoad.Components = list.ToArray();
        inpLoad.LoadImpulse = inten;
        inpLoad.Time = timeInstallation;
        inpLoad.LoadType = LoadType.InitialReinforceStress;
        inpLoad.CombiType = CombinationType.WithNonExceedProbabilityS;
        inputLoadsActionStages.ReinforcementForces.Add(inpLoad);
    }
    /// <summary>
    /// Tendon input given as the maximum stress plus short- and long-term losses in the `Perc`
    /// fields. The method switches the whole staged set to calculated initial state with the
    /// stress-and-losses input type. It then does two things: it records the tendon entry, and it
    /// adds the tendon's primary forces into a shared prestress load.
    /// </summary>
    public override void AddStressToTendon(ITendonBarCom tendon, double stress, double shortTermLoss, double longTermLoss, double timeInstallation = 2419200)
    {
        inputLoadsActionStages.InitialDetermination = InitialDetermination.ByCalculation;
        inputLoadsActionStages.PrestressInputType = PrestressInputType.ByStressAndLosses;

        var losses = new InputLoadLosses();
        losses.Sigmapmax = stress;
        losses.ShortTermLossesPerc = shortTermLoss;
        losses.LongTermLossesPerc = longTermLoss;

        // The tendon entry is keyed by tendon, load type and combination but not by time. Each
        // tendon keeps one such entry, and a later call moves it to the new time.
        var inpLoad = inputLoadsActionStages.TendonStress.Where(c => c.Components.Contains(tendon as ElementBase) && c.LoadType == LoadType.TendonStress && c.CombiType == CombinationType.WithNonExceedProbabilityS).FirstOrDefault();
        if (inpLoad != null)
        {
            inpLoad.LoadImpulse = losses;
            inpLoad.Time = timeInstallation;
        }
        else
        {
            IList<ElementBase> list = new List<ElementBase>();
            list.Add(tendon as ElementBase);
            inpLoad = new InputLoadInComponent();
            inpLoad.Components = list.ToArray();
            inpLoad.LoadImpulse = losses;
            inpLoad.Time = timeInstallation;
            inpLoad.LoadType = LoadType.TendonStress;
            inpLoad.CombiType = CombinationType.WithNonExceedProbabilityS;
            inputLoadsActionStages.TendonStress.Add(inpLoad);
        }

        // Primary forces are derived from the tendon geometry and the given stress. A tendon that
        // is not an `ITendonBar` reaches `PrimaryForces` as null.
        var pO = PrimaryForcesSupport.PrimaryForces(tendon as ITendonBar, stress);
        // One `PrestressOthers` load per time, matched with `IsEqual`, collects the primary forces
        // of all tendons added at that time.
        var prestress = inputLoadsActionStages.PrestressLoad.Where(l => (l.LoadType == LoadType.PrestressOthers) && (l.CombiType == CombinationType.WithNonExceedProbabilityS) && (l.Time).IsEqual(timeInstallation)).FirstOrDefault();

        if (prestress == null)
        {
            // A new entry starts from an empty `InternalForce`, so the first `AddAssign` gives
            // just this tendon's forces. For example, adding tendons A and B at 2419200 leaves one
            // entry holding pO(A) plus pO(B).
            prestress = InputLoad.CreateInputLoad(LoadType.PrestressOthers, CombinationType.WithNonExceedProbabilityS, timeInstallation);
            prestress.LoadImpulse = new InternalForce();
            inputLoadsActionStages.PrestressLoad.Add(prestress);
        }

        (prestress.LoadImpulse as InternalForce).AddAssign(pO);
    }
    /// <summary>
    /// Same flow as the losses overload, but the stress is stored as the stress after transfer and
    /// the relaxation as a stress value. The input type becomes `ByStressAndRelaxation`, and the
    /// primary forces accumulate into the same per-time `PrestressOthers` entry.
    /// </summary>
    public override void AddStressToTendon(ITendonBarCom tendon, double stress, double relaxation, double timeInstallation = 2419200)
    {
        inputLoadsActionStages.InitialDetermination = InitialDetermination.ByCalculation;
        inputLoadsActionStages.PrestressInputType = PrestressInputType.ByStressAndRelaxation;

        var losses = new InputLoadLosses();
        losses.SigmaAfterTransfer = stress;
        losses.SigmaRelaxationPassed = relaxation;

        // The key ignores time and the kind of losses. An entry from the losses overload for the
        // same tendon is replaced by this one, since both use the `TendonStress` load type.
        var inpLoad = inputLoadsActionStages.TendonStress.Where(c => c.Components.Contains(tendon as ElementBase) && c.LoadType == LoadType.TendonStress && c.CombiType == CombinationType.WithNonExceedProbabilityS).FirstOrDefault();
        if (inpLoad != null)
        {
            inpLoad.LoadImpulse = losses;
            inpLoad.Time = timeInstallation;
        }
        else
        {
            IList<ElementBase> list = new List<ElementBase>();
            list.Add(tendon as ElementBase);
            inpLoad = new InputLoadInComponent();
            inpLoad.Components = list.ToArray();
            inpLoad.LoadImpulse = losses;
            inpLoad.Time = timeInstallation;
            inpLoad.LoadType = LoadType.TendonStress;
            inpLoad.CombiType = CombinationType.WithNonExceedProbabilityS;
            inputLoadsActionStages.TendonStress.Add(inpLoad);
        }

        var pO = PrimaryForcesSupport.PrimaryForces(tendon as ITendonBar, stress);
        var prestress = inputLoadsActionStages.PrestressLoad.Where(l => (l.LoadType == LoadType.PrestressOthers) && (l.CombiType == CombinationType.WithNonExceedProbabilityS) && (l.Time).IsEqual(timeInstallation)).FirstOrDefault();

        if (prestress == null)
        {
            prestress = InputLoad.CreateInputLoad(LoadType.PrestressOthers, CombinationType.WithNonExceedProbabilityS, timeInstallation);
            prestress.LoadImpulse = new InternalForce();
            inputLoadsActionStages.PrestressLoad.Add(prestress);
        }

        (prestress.LoadImpulse as InternalForce).AddAssign(pO);
    }
    /// <summary>
    /// Net tendon stress only. It sets the input type to `ByStress` but leaves
    /// `InitialDetermination` as it was, and it adds no primary forces to the prestress loads.
    /// </summary>
    public override void AddStressToTendon(ITendonBarCom tendon, double stress, double timeInstallation = 2419200)
    {
        inputLoadsActionStages.PrestressInputType = PrestressInputType.ByStress;

        var inten = new InternalStress();
        inten.X = stress;

        // This entry is keyed with time (compared by `IsEqual`) and uses the `TendonNetStress`
        // type. It shares the `TendonStress` list with the other overloads but never replaces
        // their entries.
        var inpLoad = inputLoadsActionStages.TendonStress.Where(c => c.Components.Contains(tendon as ElementBase) && (c.Time).IsEqual(timeInstallation) && c.LoadType == LoadType.TendonNetStress && c.CombiType == CombinationType.WithNonExceedProbabilityS).FirstOrDefault();
        if (inpLoad != null)
        {
            inpLoad.LoadImpulse = inten;
            inpLoad.Time = timeInstallation;
            return;
        }

        IList<ElementBase> list = new List<ElementBase>();
        list.Add(tendon as ElementBase);
        inpLoad = new InputLoadInComponent();
        inpLoad.Components = list.ToArray();
        inpLoad.LoadImpulse = inten;
        inpLoad.Time = timeInstallation;
        inpLoad.LoadType = LoadType.TendonNetStress;
        inpLoad.CombiType = CombinationType.WithNonExceedProbabilityS;
        inputLoadsActionStages.TendonStress.Add(inpLoad);
    }

    /// <summary>
    /// Inserts or replaces a prestress effect keyed by exact time and load type, whatever its
    /// combination. Passing `PrestressOthers` at a time already used by `AddStressToTendon`
    /// replaces the accumulated primary forces with `forces`.
    /// </summary>
    public override void AddPrestressEffect(object forces, LoadType loadType, double timeInstallation)
    {
        if (forces is InternalForce)
        {
            var load = inputLoadsActionStages.PrestressLoad.Where(l => l.Time == timeInstallation && l.LoadType == loadType).FirstOrDefault();
            if (load != null)
            {
                load.LoadImpulse = forces;
                // A matched entry is forced to `WithNonExceedProbabilityS`. The tendon methods use
                // the same combination, so their lookups still find this entry afterward.
                load.CombiType = CombinationType.WithNonExceedProbabilityS;
            }
            else
            {
                load = new InputLoad();
                load.LoadImpulse = forces;
                load.Time = timeInstallation;
                load.LoadType = loadType;
                load.CombiType = CombinationType.WithNonExceedProbabilityS;
                inputLoadsActionStages.PrestressLoad.Add(load);
            }

        }
    }

    /// <summary>
    /// Runs the staged-section update that the check pipeline needs before any check. It returns
    /// the results for this section and its section extreme through the out parameters.
    /// </summary>
    internal bool CalculateInitials(IReinforcedSection reinfSection, IConcSetupECEN concreteSetup, IReinforcedSectModelFactory modelFactory, double time, out Results.Checks.IResultInSectionCaseProvider sectionResults, out ISectionExtremeBase sectionExtreme)
    {
        var calcLossEc2 = new LongtermLossesEc2(concreteSetup, this.ProjectDataConcrete, this.ProjectData, modelFactory);
        // A method-group conversion binds the multi-time losses calculation to this losses
        // instance. The `Func` type picks the overload that takes a list of times.
        Func<Concrete.Calculations.CalculationInputParam, IList<double>, Results.Checks.IResultCheckBase> funcLoss = calcLossEc2.CalculateInAllTimes;

        var calcInitClalc = new InitialStateOfCSSEc2(concreteSetup, this.ProjectDataConcrete, this.ProjectData, modelFactory);
        // The three-argument signature binds the initial-state overload that also takes the
        // initial-state mode.
        Func<Concrete.Calculations.CalculationInputParam, IList<double>, TypeOfInitialstateOfCSS, Results.Checks.IResultCheckBase> funcInit = calcInitClalc.CalculateInAllTimes;

        // A new staged section and check member are built on every call. `ActionStages` refers to
        // the shared staged-load set, so the updater sees exactly what the `Add*` methods stored.
        var loadsStagedSection = new StagedSection()
        {
            CheckMember = new SimpleCheckMember(),
            ReinfSection = reinfSection,
            Description = "S1",
            ActionStages = this.inputLoadsActionStages
        };

        // The extreme must be a `StagedSectionExtreme`, because it is cast again on the next line
        // to attach the section loads.
        sectionExtreme = loadsStagedSection.CreateSectionExtreme() as StagedSectionExtreme;

        (sectionExtreme as StagedSectionExtreme).LoadingInSection = this.inputLoads;

        // The extreme is evaluated at the check time passed in, not at `inputLoads.Time`.
        sectionExtreme.Time = time;
        // The member's default concrete member data is swapped for this instance's `MemberData`.
        // The updater then uses the same member data that the check input parameters receive.
        loadsStagedSection.CheckMember.RemoveAttribute(loadsStagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>());
        loadsStagedSection.CheckMember.AddAttribute(this.MemberData);

        // A fresh results container is filled by `UpdateLoads` using the two bound delegates. Only
        // this section's case is read back from it, so nothing persists between calls.
        var results = new SingleCheckProjectResults();
        SectionUpdater.UpdateLoads(loadsStagedSection, results, ProjectDataConcrete, ProjectData, this.ConcreteSetup as ICalculationSetup, modelFactory, funcInit, funcLoss);
        sectionResults = results.GetResultsInSectionCase(loadsStagedSection);
        return true;
    }

    /// <summary>
    /// Registers a staged section built from the current load sets in a `SingleCheckProject` on
    /// this instance's storage, along with its check member and the reinforced section.
    /// </summary>
    public override void SerializeProjectData(object reinfSection, double checkTime, string filePath)
    {
        var project = new SingleCheckProject(ContStorage, CountryCode.CountryCode00, true);
        var projectData = new GALVENO.ProjectData.ProjectData()
        {
            DateOfCreate = System.DateTime.Now,
            Description = "Data from COM interface (GALVENO.InteropSupport)"
        };

        var matConcr = GetDefaultMatConcrete(reinfSection);
        var matReinf = GetDefaultMaterialReinforcement(reinfSection);

        var concreteData = new ProjectDataConcreteEc2()
        {
            DefaultConcreteMaterial = matConcr as IMatConcrete,
            DefaultReinforcementMaterial = matReinf as IMatReinforcement
        };

        // This is built the same way as in `CalculateInitials`, so the stored section carries the
        // same shared staged loads and the same `S1` description.
        var loadsStagedSection = new StagedSection()
        {
            CheckMember = new SimpleCheckMember(),
            ReinfSection = reinfSection as IReinforcedSection,
            Description = "S1",
            ActionStages = this.inputLoadsActionStages
        };

        // The section loads and `checkTime` are attached to the extreme, as in
        // `CalculateInitials`.
        var sectionExtreme = loadsStagedSection.CreateSectionExtreme() as StagedSectionExtreme;
        (sectionExtreme as StagedSectionExtreme).LoadingInSection = this.inputLoads;
        sectionExtreme.Time = checkTime;

        // The section is added to the project's section container, which is then refreshed before
        // the member data is swapped.
        var loadsectionsContainer = project.ContainerStorage.GetContainer<ISingleCheckSection>();
        loadsectionsContainer.Add(loadsStagedSection);
        loadsectionsContainer.Refresh();

        // As in `CalculateInitials`, the default concrete member data is replaced with this
        // instance's `MemberData`.
        loadsStagedSection.CheckMember.RemoveAttribute(loadsStagedSection.CheckMember.GetAttribute<IConcreteMemberData>());
        loadsStagedSection.CheckMember.AddAttribute(this.MemberData);

        // The check member is registered in its own container as well as being referenced by the
        // section.
        var checkMemSec = project.ContainerStorage.GetContainer<ICheckMember>();
        checkMemSec.Add(loadsStagedSection.CheckMember);

        // The reinforced section is added last, once the section and its check member are in the
        // project storage.
        project.AddReinforcedSection(reinfSection as IReinforcedSection);
    }
}
