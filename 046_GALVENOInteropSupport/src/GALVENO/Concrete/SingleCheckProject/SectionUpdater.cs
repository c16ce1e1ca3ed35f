/*
 * Rebuilds the time-dependent loads of staged concrete sections in a single-check project and
 * writes them onto each section's extremes. The public entry point picks ECEN or SIA calculators
 * for models, long-term losses and the initial state of the cross-section, then walks the selected
 * sections and reports progress as a fraction. For each staged section, UpdateLoads gathers time
 * points and collects stage loads plus prestressing loads from one of three prestress input modes.
 * It then gets the initial state of the cross-section and writes component initials, primary and
 * secondary prestress effects, reference points and anchorage loads onto the extremes. The initial
 * state and calculated losses come from the project's per-section result storage when present and
 * are computed and stored only when missing.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Common.Prestress;
using GALVENO.Concrete.Calculations;
using GALVENO.DataModel;
using GALVENO.DataStorage;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.Concrete.SectionModel.SIA;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Calculations.SIA;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Prestress;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.CrossSection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ConcreteResults = GALVENO.Services.Concrete.ServicePoint.Results;

namespace GALVENO.Concrete.SingleCheckProject
{
    /// <summary>
    /// Stateless static helpers; every piece of data read or changed belongs to the section, setup
    /// and result-storage objects passed in.
    /// </summary>
    public static class SectionUpdater
    {
        /// <summary>
        /// Builds the design-code-specific calculators and hands them to the worker overload. The
        /// losses and initial-state calculators share one model factory, and that factory shares
        /// one ReinforcedSectModelCache. Models built while processing one section can therefore be
        /// reused for later sections of the same call, but nothing is shared between calls. An
        /// unsupported design code throws before any section is touched.
        /// </summary>
        public static void UpdateSections(SingleCheckProject singleCheckProject, ISectionSelection sectionSelection, Action<double> progress = null)
        {
            // A fresh cache for each call, so models are not reused across separate UpdateSections
            // calls.
            var reinfEffectsCache = new ReinforcedSectModelCache();

            // Both supported switch cases assign all of these, and the default case throws, so the
            // call below gets them from a completed case.
            IModelCreatorFactory? modelCreatorFactory = null;
            IReinforcedSectModelFactory? modelFactory = null;
            Func<CalculationInputParam, IList<double>, IResultCheckBase>? lossesProvider = null;
            LongtermLosses? longtermLosses = null;
            Func<CalculationInputParam, IList<double>, TypeOfInitialstateOfCSS, IResultCheckBase>? initialStateProvider = null;
            InitialStateOfCSS? initialStateOfCSS = null;

            // The design code in the project data decides which family of calculator classes is
            // instantiated below.
            switch (singleCheckProject.ProjectOperations.GetProjectData().Code)
            {
                case CountryCode.ECEN:
                    // ECEN branch: the creator factory wraps the project's concrete setup, and the
                    // shared model factory wraps that creator plus the cache.
                    modelCreatorFactory = new ModelCreatorFactoryECEN(singleCheckProject.ConcreteSetup);
                    modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory, reinfEffectsCache);
                    // The setup and project data are cast with as to the Ec2-specific interfaces;
                    // if the objects do not implement them, null is passed to the constructor.
                    longtermLosses = new LongtermLossesEc2(singleCheckProject.ConcreteSetup as IConcSetupECEN, singleCheckProject.ProjectDataConcrete as IProjectDataConcreteEc2, singleCheckProject.ProjectData, modelFactory);
                    // The method group becomes a delegate bound to this longtermLosses instance,
                    // so later invocations run on the same instance and its model factory.
                    lossesProvider = longtermLosses.CalculateInAllTimes;
                    initialStateOfCSS = new InitialStateOfCSSEc2(singleCheckProject.ConcreteSetup as IConcSetupECEN, singleCheckProject.ProjectDataConcrete as IProjectDataConcreteEc2, singleCheckProject.ProjectData, modelFactory);
                    // The initial-state delegate is bound the same way; only the delegate is
                    // passed on, not the InitialStateOfCSS object itself.
                    initialStateProvider = initialStateOfCSS.CalculateInAllTimes;
                    break;
                case CountryCode.SIA:
                    // SIA branch, mirroring the ECEN branch with the SIA creator factory, the SIA
                    // losses and initial-state classes, and the SIA-specific interfaces.
                    modelCreatorFactory = new ModelCreatorFactorySIA(singleCheckProject.ConcreteSetup);
                    modelFactory = new ReinforcedSectModelFactory(modelCreatorFactory, reinfEffectsCache);
                    longtermLosses = new LongtermLossesSIA(singleCheckProject.ConcreteSetup as IConcSetupSIA, singleCheckProject.ProjectDataConcrete as IProjectDataConcreteSIA, singleCheckProject.ProjectData, modelFactory);
                    lossesProvider = longtermLosses.CalculateInAllTimes;
                    initialStateOfCSS = new InitialStateOfCSSSIA(singleCheckProject.ConcreteSetup as IConcSetupSIA, singleCheckProject.ProjectDataConcrete as IProjectDataConcreteSIA, singleCheckProject.ProjectData, modelFactory);
                    initialStateProvider = initialStateOfCSS.CalculateInAllTimes;
                    break;
                default:
                    throw new NotImplementedException("No expected design code for ModelCreatorFactory creation");
            }

            // The longtermLosses object is passed alongside its own delegate because the
            // user-input prestress path calls CreateResLongthermLosses on the instance, while the
            // calculated path uses the delegate.
            UpdateSections(
                sectionSelection.SelectedSections,
                singleCheckProject.ProjectResults,
                singleCheckProject.ProjectDataConcrete,
                singleCheckProject.ProjectData,
                singleCheckProject.ConcreteSetup,
                modelFactory,
                lossesProvider,
                longtermLosses,
                initialStateProvider,
                progress);
        }

        /// <summary>
        /// Worker overload usable without a SingleCheckProject. When the provider delegates are
        /// null, losses and the initial state are only read from projectResults and are never
        /// computed.
        /// </summary>
        public static void UpdateSections(IEnumerable<ISingleCheckSection> sections, IServicePointResultStorage projectResults, IProjectDataConcrete projectDataConcrete, IProjectData projectData, ICalculationSetup? concreteSetup, IReinforcedSectModelFactory? modelFactory, Func<CalculationInputParam, IList<double>, IResultCheckBase>? lossesProvider, LongtermLosses? longtermLosses, Func<CalculationInputParam, IList<double>, TypeOfInitialstateOfCSS, IResultCheckBase>? initialStateProvider, Action<double> progress = null)
        {
            // Ownership of the reinforcement layer components is set for all sections before any
            // loads are rebuilt; the flag comes from the setup's NoTendonExclusion option.
            CalculationControllerTools.SetReinfSectionLayersComponentOwner(sections, AllowBarsOutsideCssGeometry(concreteSetup));

            // Count() enumerates sections once up front so progress can be reported as a fraction.
            // For example, with 4 sections the reports are 0.25, 0.5, 0.75 and 1.0. An empty
            // sequence skips the loop, so no division happens.
            int count = sections.Count();
            int counter = 0;

            foreach (var section in sections)
            {
                // A section that is not an ISectionBase becomes null here; UpdateLoads then
                // returns at once because null does not match StagedSection.
                var sectionBase = section as ISectionBase;
                UpdateLoads(sectionBase, projectResults, projectDataConcrete, projectData, concreteSetup, modelFactory, lossesProvider, longtermLosses, initialStateProvider);

                // Pre-increment makes the last report exactly 1.0. Progress also advances for
                // sections that UpdateLoads skipped.
                progress?.Invoke((double)++counter / count);
            }
        }

        /// <summary>
        /// Recomputes every stage-derived load of one staged section. The order of steps matters:
        /// stages are refreshed, then loads are collected, then the initial state is obtained from
        /// those loads, and finally that initial state is copied back to the section and its
        /// extremes. Returns early for non-staged sections and for sections without a real
        /// cross-section.
        /// </summary>
        public static void UpdateLoads(ISectionBase section, IServicePointResultStorage projectResults, IProjectDataConcrete projectDataConcrete, IProjectData projectData, ICalculationSetup? concreteSetup, IReinforcedSectModelFactory? modelFactory, Func<CalculationInputParam, IList<double>, IResultCheckBase>? lossesProvider, LongtermLosses? longtermLosses, Func<CalculationInputParam, IList<double>, TypeOfInitialstateOfCSS, IResultCheckBase>? initialStateProvider)
        {
            // Only StagedSection instances carry action stages and extremes; anything else is left
            // untouched.
            if (!(section is StagedSection stagedSection))
                return;

            // The real reinforced section depends on the setup and may be missing; without it or
            // its cross-section there is nothing to evaluate.
            var realReinfSection = stagedSection.GetRealReinfSection(concreteSetup);
            if (realReinfSection is null || realReinfSection.CrossSection is null)
                return;



            // Component ownership is rechecked for the main rebar only, because tendons are
            // skipped.
            realReinfSection.CheckLayersComponentOwner(skipMainRebar: false, skipTendon: true, AllowBarsOutsideCssGeometry(concreteSetup));

            // Action stages are refreshed before their InitialDetermination, PrestressInputType
            // and load lists are read below.
            stagedSection.UpdateActionStages(concreteSetup);
            // Evaluated once; all three prestress branches below are gated on it.
            var existTendon = realReinfSection.ExistTendon();

            // Initially the times come only from the member's time axis. Extreme times are added
            // later only when prestress is calculated by stages.
            var times = PrepareTimePoints(stagedSection, extremeTimes: false);

            // Accumulates every load that feeds the initial-state calculation.
            var loadsInSectionStages = new LoadsInSection();
            IResultCheckBase initials;
            // The ByStages path is skipped for composite cross-sections, so such sections get
            // neither stage loads nor calculated prestress from this block.
            if (stagedSection.ActionStages.InitialDetermination == InitialDetermination.ByStages
                 && !stagedSection.GetRealReinfSection(concreteSetup).IsCompositeCss())
            {
                loadsInSectionStages.AddLoads(stagedSection.ActionStages.LoadsInSection);
                if (existTendon && stagedSection.ActionStages.PrestressInputType == PrestressInputType.Calculation)
                {
                    // The time list is replaced by one that also contains the extreme times. The
                    // replacement persists for the rest of the method, so the initial state, the
                    // copy back to the section and the extremes all use the extended list.
                    times = PrepareTimePoints(stagedSection, extremeTimes: true);
                    // Losses must come first because GetPrestressingLoads converts them into
                    // tendon stresses at each time.
                    var resultLongTermLosses = CalculateLongTermLosses(projectResults, lossesProvider, stagedSection, times, concreteSetup);
                    var prestressingLoadsCalc = GetPrestressingLoads(projectResults, projectDataConcrete, projectData, concreteSetup, modelFactory, stagedSection, times, resultLongTermLosses);
                    loadsInSectionStages.AddLoads(prestressingLoadsCalc);
                }
            }
            // In UserInput mode the user's concrete loads enter the initial-state input instead of
            // the stage loads.
            if (stagedSection.ActionStages.InitialDetermination == InitialDetermination.UserInput)
                loadsInSectionStages.AddLoads(stagedSection.ActionStages.ConcreteLoads);

            // PrestressInputType selects exactly one of these prestress branches. Here the user's
            // loss percentages become a loss result and then tendon stresses at the member-axis
            // times, because the time list is extended only in Calculation mode.
            if (existTendon && stagedSection.ActionStages.PrestressInputType == PrestressInputType.UserInput)
            {
                var resultLongTermLosses = CalculateUserInputStress(longtermLosses, stagedSection, times);
                var prestressingLoadsUser = GetPrestressingLoads(projectResults, projectDataConcrete, projectData, concreteSetup, modelFactory, stagedSection, times, resultLongTermLosses);
                loadsInSectionStages.AddLoads(prestressingLoadsUser);
            }

            // Imported prestress is read directly from the stage PrestressLoad entries; no losses
            // are evaluated.
            if (existTendon && stagedSection.ActionStages.PrestressInputType == PrestressInputType.ImportFromObject)
            {
                var prestressingLoads = GetPrestressingLoads(projectResults, stagedSection, times);
                loadsInSectionStages.AddLoads(prestressingLoads);
            }

            // User-defined reinforcement initial loads are added last.
            if (stagedSection.ActionStages.ReinfInitialType == ReinfInitialType.UserInput)
                loadsInSectionStages.AddLoads(stagedSection.ActionStages.ReinforcementLoads);
            // If storage already holds an initial state for this section, that result is returned
            // and the loads collected above are not used. The setup must implement IConcSetup,
            // because its InitialstateOfCSS is read here.
            initials = CalculateInitialState(projectResults, initialStateProvider, stagedSection, times, loadsInSectionStages, (concreteSetup as IConcSetup).InitialstateOfCSS, concreteSetup);

            // Writes the resulting forces or strains back into the stage's concrete forces; this
            // has effect only in UserInput mode.
            CopyLoadsToSection(stagedSection, times, initials, concreteSetup);

            // Finally propagates the initial state and prestress effects to the extremes of each
            // time interval.
            CopyLoadsToExtremes(projectResults, projectDataConcrete, projectData, concreteSetup, modelFactory, stagedSection, times, initials);
        }

        /// <summary>
        /// For each time, takes the initial state of every concrete component and stores it in the
        /// stage ConcreteForces list. Depending on CssEffectType this is either the check internal
        /// force or the current-time strain plane. An existing entry for the same component, time
        /// and impulse kind is updated in place; otherwise a new entry is appended. Does nothing
        /// unless InitialDetermination is UserInput and the result is a
        /// ResInitialStateOfCrossSection.
        /// </summary>
        private static void CopyLoadsToSection(StagedSection stagedSection, IList<double> times, IResultCheckBase initials, ICalculationSetup concreteSetup)
        {
            if (!(stagedSection.ActionStages.InitialDetermination == InitialDetermination.UserInput))
                return;

            if (!(initials is ResInitialStateOfCrossSection resInitialStateOfCrossSection))
                return;

            // The component list is taken from the same real reinforced section that the initial
            // state was calculated for.
            var reinfSection = stagedSection.GetRealReinfSection(concreteSetup);

            foreach (var time in times)
            {
                // Only the first history returned for this time is used, whatever combinations the
                // result contains.
                var initialHistoryComponent = (initials as ResInitialStateOfCrossSection).GetHistoryComponentInitial(time).FirstOrDefault();

                if (initialHistoryComponent is not null)
                {

                    // Only concrete components are walked here; tendons and bars are handled when
                    // copying to the extremes.
                    foreach (var component in reinfSection.CrossSection.Components.Items)
                    {
                        IComponentInitial initial = null;
                        // History entries are keyed by component id and time; a component with no
                        // entry at this time is skipped.
                        if (initialHistoryComponent.History.TryGetValue(new KeyHCI(component.Id, time), out initial))
                        {
                            if (stagedSection.ActionStages.CssEffectType == CssEffectType.Forces
                                && initial.CheckInternalForce is not null)
                            {

                                // Times match within 0.001, so an entry stored at 28.0004 is
                                // treated as time 28. The LoadImpulse type check keeps force
                                // entries and strain entries for the same component apart.
                                InputLoadInComponent checkInternalForce = stagedSection.ActionStages.ConcreteForces.FirstOrDefault(c => 
                                c.ComponentId.Contains(component.Id) 
                                && c.Time.IsEqual(time, 0.001) 
                                && c.LoadImpulse is InternalForce);
                                
                                if (checkInternalForce == null)
                                {
                                    // A new entry targets just this component with a uniform
                                    // distribution at the current time.
                                    checkInternalForce = new InputLoadInComponent() { Components = new[] { component as ElementBase }, LoadType = LoadType.SectionConcreteForce, LoadDistribution = LoadDistribution.Uniform, Time = time };
                                    stagedSection.ActionStages.ConcreteForces.Add(checkInternalForce);
                                }
                                // The impulse is replaced on the found or new entry, so repeated
                                // updates do not grow the list.
                                checkInternalForce.LoadImpulse = initial.CheckInternalForce;
                            }

                            if (stagedSection.ActionStages.CssEffectType == CssEffectType.Strains
                                && initial.CurrentTimePlane is not null) 
                            {
                                // The strain branch searches for an existing PlaneDeformation
                                // entry in the same ConcreteForces list.
                                InputLoadInComponent checkPlaneDefornation = stagedSection.ActionStages.ConcreteForces.FirstOrDefault(c =>
                                c.ComponentId.Contains(component.Id)
                                && c.Time.IsEqual(time, 0.001)
                                && c.LoadImpulse is PlaneDeformation);

                                if (checkPlaneDefornation == null)
                                {
                                    checkPlaneDefornation = new InputLoadInComponent() { Components = new[] { component as ElementBase }, LoadType = LoadType.SectionConcreteForce, LoadDistribution = LoadDistribution.Uniform, Time = time };
                                    stagedSection.ActionStages.ConcreteForces.Add(checkPlaneDefornation);
                                }
                                // The current-time strain plane becomes the impulse of the
                                // matching entry.
                                checkPlaneDefornation.LoadImpulse = initial.CurrentTimePlane;
                            }

                        }
                    }
                }

            }

        }

        /// <summary>
        /// Computes primary prestress forces for all times, rebuilds the stage reference points,
        /// and for each time updates every extreme falling into that time's interval. Each of these
        /// extremes gets its component initials, prestress effects, reference point and change
        /// notifications. Anchorage loads are copied last. Returns at once if no initial state was
        /// obtained.
        /// </summary>
        private static void CopyLoadsToExtremes(IServicePointResultStorage projectResults, IProjectDataConcrete projectDataConcrete, IProjectData projectData, ICalculationSetup concreteSetup, IReinforcedSectModelFactory? modelFactory, StagedSection stagedSection, IList<double> times, IResultCheckBase initials)
        {
            if (!(initials is ResInitialStateOfCrossSection resInitialStateOfCrossSection))
                return;

            // Primary effects are computed once for all times and combinations before the loop,
            // then filtered per extreme.
            var resPrimaryForces = CalculatePrimaryEffects(projectResults, projectDataConcrete, projectData, concreteSetup, modelFactory, stagedSection, times, initials);

            // Reference points are cleared and rebuilt with exactly one entry per time below.
            stagedSection.ActionStages.ClearReferencePoints();

            CheckCssTda checkCssTda = null;

            // A design-code-specific checker is needed to obtain section stiffnesses; other codes
            // throw as in the entry point.
            switch (projectData.Code)
            {
                case CountryCode.ECEN:
                    checkCssTda = new CheckCssTdaEC2(concreteSetup as IConcSetupECEN, projectDataConcrete as IProjectDataConcreteEc2, projectData, modelFactory);
                    break;
                case CountryCode.SIA:
                    checkCssTda = new CheckCssTdaSIA(concreteSetup as IConcSetupSIA, projectDataConcrete as IProjectDataConcreteSIA, projectData, modelFactory);
                    break;
                default:
                    throw new NotImplementedException("No expected design code for ModelCreatorFactory creation");
            }

            foreach (var time in times)
            {
                // The default point is the origin, which is kept when no stiffnesses are
                // available.
                var referencePoint = new System.Windows.Point();
                if (checkCssTda is not null)
                {
                    // Material parameters are built for this time on the section's member time
                    // axis.
                    var matDiagramConcreteParam = new MatDiagramConcreteParam(stagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>(), stagedSection.DesignMemberTimeAxisIndex, time, stagedSection, null, null, 0, 0, TypeOfAnchorageZoneData.DuctSize);
                    var model = modelFactory.GetModel(ReinfSectModelType.CheckAnchorageZoneData, stagedSection.GetRealReinfSection(concreteSetup), matDiagramConcreteParam);
                    // The stiffness eccentricities EccY and EccZ become this time's reference
                    // point.
                    var sectStiffnesses = checkCssTda.GetActualStiffnesses(model, 21);
                    if (sectStiffnesses is not null)
                        referencePoint = new System.Windows.Point(sectStiffnesses.EccY, sectStiffnesses.EccZ);
                }

                stagedSection.ActionStages.AddReferencePoint(time, referencePoint);

                IEnumerable<ISectionExtremeBase> extremesInTime = null;
                // Each time owns the extremes from itself up to the next time. For times [7, 28,
                // 365], time 7 takes extremes with 7 ≤ t < 28, and 365, the last, takes every
                // extreme with t ≥ 365. The lower bound allows 0.001 tolerance, the upper one
                // 1e-10. Extremes earlier than the first time are not selected.
                var timeIndex = times.IndexOf(time) + 1;
                if (timeIndex >= times.Count)
                {
                    //the greatest time
                    extremesInTime = stagedSection.SectionExtremes.Where(c => c.Time.IsGreaterOrEqual(time, 0.001));
                }
                else
                {
                    var nextTime = times.ElementAt(timeIndex);
                    extremesInTime = stagedSection.SectionExtremes.Where(c => c.Time.IsGreaterOrEqual(time, 0.001) && c.Time.IsLesser(nextTime, 1e-10));
                }
                // The foreach casts each selected extreme to StagedSectionExtreme.
                foreach (StagedSectionExtreme sectionExtreme in extremesInTime)
                {
                    // The reference point sits at the origin while the loads are rebuilt and
                    // receives the computed point only after all loads are in place.
                    sectionExtreme.LoadingInSection.ReferencePoint = new System.Windows.Point(0, 0);
                    var sectionExtremeLoads = sectionExtreme.LoadingInSection;
                    // BV_2 prestress entries are removed before the new prestress effects are
                    // written for the extreme's combinations.
                    DeleteObsoletePrestressEffects(sectionExtremeLoads);
                    // Component loads are rebuilt from the initial state before the prestress
                    // effects are added to the section loads.
                    CopyComponentInitialsToExtreme(sectionExtreme, initials, concreteSetup, time);
                    CopyPrestressEffectsToExtreme(projectResults, sectionExtreme, resPrimaryForces, concreteSetup, time);
                    sectionExtreme.LoadingInSection.ReferencePoint = referencePoint; // with notification
                    // Each load category is notified after the reference point is set, so
                    // listeners read the final loads and point.
                    sectionExtreme.LoadingInSection.NotifyPropertyChanged(nameof(sectionExtreme.LoadingInSection.ULSLoad));
                    sectionExtreme.LoadingInSection.NotifyPropertyChanged(nameof(sectionExtreme.LoadingInSection.AccidentalLoad));
                    sectionExtreme.LoadingInSection.NotifyPropertyChanged(nameof(sectionExtreme.LoadingInSection.FatigueLoad));
                    sectionExtreme.LoadingInSection.NotifyPropertyChanged(nameof(sectionExtreme.LoadingInSection.FatigueCyclicLoad));
                    sectionExtreme.LoadingInSection.NotifyPropertyChanged(nameof(sectionExtreme.LoadingInSection.CharacteristicLoad));
                    sectionExtreme.LoadingInSection.NotifyPropertyChanged(nameof(sectionExtreme.LoadingInSection.FrequentLoad));
                    sectionExtreme.LoadingInSection.NotifyPropertyChanged(nameof(sectionExtreme.LoadingInSection.QuasiPermanentLoad));
                }
            }

            // Anchorage loads are copied after all intervals, once the component loads have been
            // cleared and rebuilt.
            CopyPrestressAnchorage(stagedSection, times);
            
        }

        /// <summary>
        /// Writes prestress effects into one extreme's loads for the time of its interval. For each
        /// of the extreme's combinations there is one PrestressingEffect load taken from the total
        /// primary force. There is also one SecondaryPrestressForce load, which is scaled from
        /// stage values in Calculation and UserInput modes and looked up from imported stage values
        /// in ImportFromObject mode. Existing loads of these types are reused and overwritten.
        /// </summary>
        private static void CopyPrestressEffectsToExtreme(IServicePointResultStorage projectResults, StagedSectionExtreme sectionExtreme, IList<ResPrimaryForces> primaryForces, ICalculationSetup concreteSetup, double time)
        {
            // The owning staged section supplies the prestress input mode and the stage prestress
            // loads.
            var section = (sectionExtreme as SectionExtremeBase).Section as StagedSection;
            var reinfSection = sectionExtreme.GetRealReinfSection(concreteSetup);
            var concreteMemberData = sectionExtreme.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>();

            // If the extreme's result storage has no primary-force result yet, the first computed
            // entry is stored there.
            var reinfSectionProvider = projectResults.GetResultsInSection(sectionExtreme);
            if (reinfSectionProvider is not null && primaryForces is not null && primaryForces.Any())
            {
                var primaryForce = reinfSectionProvider.OfType<ConcreteResults.IResPrimaryForces>().FirstOrDefault();
                if (primaryForce is null)
                    reinfSectionProvider.SetResult(primaryForces.FirstOrDefault());
            }

            // Only primary forces matching one of this extreme's combinations and the interval
            // time are applied.
            var combinations = (sectionExtreme as SectionExtremeBase).GetCombinations();
            foreach (var combination in combinations)
            {
                var primaryForcesInTimes = primaryForces.Where(c => c.CombiType == combination && c.TimeCheck.IsEqual(time));
                foreach (var forceInTime in primaryForcesInTimes)
                {
                    // One PrestressingEffect load per combination; it is created on first use and
                    // reused afterwards.
                    var stagesPrestressLoad = sectionExtreme.LoadingInSection.Loads.Where(c => c.LoadType == LoadType.PrestressingEffect && c.CombiType == forceInTime.CombiType).FirstOrDefault();
                    if (stagesPrestressLoad is null)
                    {
                        stagesPrestressLoad = InputLoad.CreateInputLoad(LoadType.PrestressingEffect, forceInTime.CombiType, (sectionExtreme as SectionExtremeBase).Time);
                        sectionExtreme.LoadingInSection.Loads.Add(stagesPrestressLoad);
                    }

                    // Impulse and time are overwritten on each update so a reused load follows the
                    // latest results.
                    stagesPrestressLoad.LoadImpulse = forceInTime.TotalPrimaryForce;
                    stagesPrestressLoad.Time = (sectionExtreme as SectionExtremeBase).Time;

                    // In these modes the per-tendon primary forces are grouped by the time point
                    // at which each tendon is prestressed.
                    if (section.ActionStages.PrestressInputType == PrestressInputType.Calculation
                        || section.ActionStages.PrestressInputType == PrestressInputType.UserInput)
                    {
                        var primarySecondaryInTimes = new Dictionary<double, InternalForce>();
                        foreach (var primaryForce in forceInTime.PrimaryForces)
                        {
                            // Primary-force keys are matched back to tendon bars by subtracting
                            // 10000, the same offset SetInitialsToLoads adds to tendon bar ids
                            // when reading the history.
                            var tendon = reinfSection.GetTendon(primaryForce.Key - 10000) as ITendonBar;
                            if (concreteMemberData is not null)
                            {
                                var internalForce = new InternalForce();
                                var timeAxis = concreteMemberData.GetTimeAxis((sectionExtreme as SectionExtremeBase).DesignMemberTimeAxisIndex);
                                // Forces are summed per prestressing time. For example, tendons A
                                // and B stressed at t=7 with N -500 and -300, and C at t=28 with N
                                // -400, give {7: -800, 28: -400}.
                                var timePoint = timeAxis.PrestressingTimePoint(tendon.PrestressingOrder);
                                primarySecondaryInTimes.TryGetValue(timePoint.Time, out internalForce);
                                if (internalForce is not null)
                                    internalForce.AddAssign(primaryForce.Value);
                                else primarySecondaryInTimes.Add(timePoint.Time, new InternalForce(primaryForce.Value));
                            }
                        }
                        //compute secondary forces
                        var stagesPrimaryLoads = ((sectionExtreme as SectionExtremeBase).Section as StagedSection).ActionStages.PrestressLoad;
                        // Only stage loads at or before the extreme's time take part.
                        var stagesPrimaryLoadsInTime = stagesPrimaryLoads.Where(c => c.LoadType == LoadType.PrestressingEffect && c.Time.IsLesserOrEqual((sectionExtreme as SectionExtremeBase).Time));
                        var stagesSecondaryLoadsInTime = stagesPrimaryLoads.Where(c => c.LoadType == LoadType.SecondaryPrestressForce && c.Time.IsLesserOrEqual((sectionExtreme as SectionExtremeBase).Time));
                        // Each stage secondary force is scaled by the ratio of the computed
                        // primary N to the stage primary N at the same time. For example, a stage
                        // primary N of -1000 and a computed -800 give alfa 0.8, so a stage
                        // secondary M of 50 contributes 40. A zero stage N gives alfa 0, and times
                        // without computed forces contribute nothing.
                        if (stagesPrimaryLoadsInTime.Any() && stagesSecondaryLoadsInTime.Any())
                        {
                            //alfa interpolation
                            var stagesSecondaryLoad = new InternalForce();
                            foreach (var stagesPrimaryLoad in stagesPrimaryLoadsInTime)
                            {
                                InternalForce internalForce = null;
                                primarySecondaryInTimes.TryGetValue(stagesPrimaryLoad.Time, out internalForce);
                                if (internalForce is not null)
                                {
                                    var stagesPrimary = stagesPrimaryLoad.LoadImpulse as InternalForce;
                                    // Guards the division: a stage primary N equal to zero yields
                                    // a zero correction.
                                    var alfaCorrection = stagesPrimary.N.IsEqual(0) ? 0 : internalForce.N / stagesPrimary.N;
                                    var stagesSecondaries = stagesSecondaryLoadsInTime.Where(c => c.Time.IsEqual(stagesPrimaryLoad.Time));
                                    var stagesSecondary = stagesSecondaries.FirstOrDefault();
                                    if (stagesSecondary is not null)
                                    {
                                        var internalForceSecondary = stagesSecondary.LoadImpulse as InternalForce;
                                        stagesSecondaryLoad.AddAssign(internalForceSecondary.Multiply(alfaCorrection));
                                    }
                                }
                            }

                            // One SecondaryPrestressForce load per combination, created on first
                            // use and reused afterwards.
                            var load = sectionExtreme.LoadingInSection.Loads.Where(c => c.LoadType == LoadType.SecondaryPrestressForce && c.CombiType == forceInTime.CombiType);
                            var secondaryPrestressLoad = load.FirstOrDefault();
                            if (secondaryPrestressLoad is null)
                            {
                                secondaryPrestressLoad = InputLoad.CreateInputLoad(LoadType.SecondaryPrestressForce, forceInTime.CombiType, (sectionExtreme as SectionExtremeBase).Time);
                                sectionExtreme.LoadingInSection.Loads.Add(secondaryPrestressLoad);
                            }

                            // The interpolated sum replaces any previous secondary impulse.
                            secondaryPrestressLoad.LoadImpulse = stagesSecondaryLoad;
                            secondaryPrestressLoad.Time = (sectionExtreme as SectionExtremeBase).Time;
                        }
                        else if (stagesSecondaryLoadsInTime.Any())
                        {
                            //summarize
                            var load = sectionExtreme.LoadingInSection.Loads.Where(c => c.LoadType == LoadType.SecondaryPrestressForce && c.CombiType == forceInTime.CombiType);
                            var secondaryPrestressLoad = load.FirstOrDefault();
                            if (secondaryPrestressLoad is null)
                            {
                                secondaryPrestressLoad = InputLoad.CreateInputLoad(LoadType.SecondaryPrestressForce, forceInTime.CombiType, (sectionExtreme as SectionExtremeBase).Time);
                                sectionExtreme.LoadingInSection.Loads.Add(secondaryPrestressLoad);
                            }

                            // With stage secondary loads but no stage primary loads up to this
                            // time, the secondary loads are summed without scaling.
                            var stagesSecondaryLoad = new InternalForce();
                            stagesSecondaryLoadsInTime.ForEach(c => stagesSecondaryLoad.AddAssign(c.LoadImpulse as InternalForce));
                            secondaryPrestressLoad.LoadImpulse = stagesSecondaryLoad;
                            secondaryPrestressLoad.Time = (sectionExtreme as SectionExtremeBase).Time;
                        }
                    }

                    // Imported mode reads the secondary force stored at the latest time-axis point
                    // that is not after the extreme's time.
                    if (section.ActionStages.PrestressInputType == PrestressInputType.ImportFromObject)
                    {
                        IList<GALVENO.Services.Concrete.ITimePoint> timePoints = null;

                        if (concreteMemberData is not null)
                        {
                            var timeAxis = concreteMemberData.GetTimeAxis(section.DesignMemberTimeAxisIndex);
                            timePoints = timeAxis.Times.OrderBy(c => c.Time).ToList();
                        }

                        // For example, with axis times [0, 7, 28] and an extreme at 20, the point
                        // at 7 is selected.
                        var selectedTime = timePoints
                            .Where(c => c.Time.IsLesserOrEqual(sectionExtreme.Time))
                            .OrderBy(c => c.Time)
                            .LastOrDefault();

                        if (selectedTime is not null)
                        {
                            // The imported stage entry must lie exactly on the selected point
                            // (IsEqual) and be a secondary force.
                            var importedPrestressLoad = section.ActionStages.PrestressLoad
                                .Where(c => c.Time.IsEqual(selectedTime.Time) && c.LoadType == LoadType.SecondaryPrestressForce)
                                .FirstOrDefault();

                            if (importedPrestressLoad is not null)
                            {
                                var load = sectionExtreme.LoadingInSection.Loads.Where(c => c.LoadType == LoadType.SecondaryPrestressForce && c.CombiType == forceInTime.CombiType);
                                var secondaryPrestressLoad = load.FirstOrDefault();
                                if (secondaryPrestressLoad is null)
                                {
                                    secondaryPrestressLoad = InputLoad.CreateInputLoad(LoadType.SecondaryPrestressForce, forceInTime.CombiType, sectionExtreme.Time);
                                    sectionExtreme.LoadingInSection.Loads.Add(secondaryPrestressLoad);
                                }

                                secondaryPrestressLoad.LoadImpulse = importedPrestressLoad.LoadImpulse;
                                secondaryPrestressLoad.Time = sectionExtreme.Time;
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Rebuilds the extreme's component loads from the initial state at the interval's start
        /// time. The extreme's own combinations are written first; the initial state's remaining
        /// combinations are then added, so every combination present in the initial state
        /// contributes loads.
        /// </summary>
        private static void CopyComponentInitialsToExtreme(StagedSectionExtreme sectionExtreme, IResultCheckBase initials, ICalculationSetup concreteSetup, double initialTime)
        {
            var reinfSection = sectionExtreme.GetRealReinfSection(concreteSetup);
            var componentLoads = sectionExtreme.LoadingInSection.ComponentLoads;
            // Cleared first so loads of removed components or combinations do not survive;
            // anchorage loads are added back later by CopyPrestressAnchorage.
            componentLoads.Clear();
            var combinations = (sectionExtreme as SectionExtremeBase).GetCombinations();
            foreach (var combination in combinations)
            {
                // History lookups use initialTime, the interval start, while the created loads
                // carry the extreme's own time.
                SetInitialsToLoads(reinfSection, (sectionExtreme as SectionExtremeBase).Time, combination, initials, initialTime, componentLoads);
            }

            //not used combinations for INitial stress
            var combinationsOfInitial = (initials as ResInitialStateOfCrossSection).GetCombinations();
            // Combinations already written for the extreme are skipped to avoid duplicate
            // component loads.
            foreach (var combination in combinationsOfInitial)
            {
                if (combinations.Contains(combination))
                    continue;
                SetInitialsToLoads(reinfSection, (sectionExtreme as SectionExtremeBase).Time, combination, initials, initialTime, componentLoads);
            }
        }

        /// <summary>
        /// Turns one combination's history at initialTime into component loads stamped with the
        /// given time. Concrete components use their own id as key, tendon bars id + 10000 and
        /// longitudinal reinforcement bars id + 20000. Each load's impulse is the stored
        /// CheckTimePlane, and items without a history entry are skipped. A missing history adds
        /// nothing.
        /// </summary>
        private static void SetInitialsToLoads(IReinforcedSection reinfSection, double time, CombinationType combination, IResultCheckBase initials, double initialTime, IList<InputLoadInComponent> componentLoads)
        {
            // The history is chosen by combination and time; it may be null, in which case no
            // loads are added.
            var initialHistoryComponent = (initials as ResInitialStateOfCrossSection).GetHistoryComponentInitial(combination, initialTime);
            if (initialHistoryComponent is not null)
            {
                foreach (var component in reinfSection.CrossSection.Components.Items)
                {
                    IComponentInitial initial = null;
                    if (initialHistoryComponent.History.TryGetValue(new KeyHCI(component.Id, initialTime), out initial))
                    {
                        // Concrete components produce SectionConcreteForce loads.
                        var initialLoad = new InputLoadInComponent() { Components = new[] { component as ElementBase }, LoadImpulse = initial.CheckTimePlane, CombiType = combination, LoadType = LoadType.SectionConcreteForce, LoadDistribution = LoadDistribution.Uniform, Time = time };
                        componentLoads.Add(initialLoad);
                    }
                }

                if (reinfSection.ExistTendon())
                {
                    // Bars of all tendon layers are read with the +10000 key offset and produce
                    // TendonStress loads.
                    var reinfBars = reinfSection.TendonLayers.SelectMany(c => c.Bars);
                    foreach (var reinfBar in reinfBars)
                    {
                        IComponentInitial initial = null;
                        if (initialHistoryComponent.History.TryGetValue(new KeyHCI(reinfBar.Id + 10000, initialTime), out initial))
                        {
                            var initialLoad = new InputLoadInComponent() { Components = new[] { reinfBar as ElementBase }, LoadImpulse = initial.CheckTimePlane, CombiType = combination, LoadType = LoadType.TendonStress, LoadDistribution = LoadDistribution.Uniform, Time = time };
                            componentLoads.Add(initialLoad);
                        }
                    }
                }

                if (reinfSection.ExistReinforcement())
                {
                    // Bars of all longitudinal reinforcement groups are read with the +20000 key
                    // offset and produce ReinfforcementInitial loads.
                    var reinfBars = reinfSection.LongReinf.Groups.SelectMany(c => c.Bars);
                    foreach (var reinfBar in reinfBars)
                    {
                        IComponentInitial initial = null;
                        if (initialHistoryComponent.History.TryGetValue(new KeyHCI(reinfBar.Id + 20000, initialTime), out initial))
                        {
                            var initialLoad = new InputLoadInComponent() { Components = new[] { reinfBar as ElementBase }, LoadImpulse = initial.CheckTimePlane, CombiType = combination, LoadType = LoadType.ReinfforcementInitial, LoadDistribution = LoadDistribution.Uniform, Time = time };
                            componentLoads.Add(initialLoad);
                        }
                    }
                }

            }
        }       
        
        /// <summary>
        /// Removes the first BV_2 entry of each of the three prestress load types (primary effect,
        /// secondary force, secondary fatigue force) from the extreme's load list.
        /// </summary>
        private static void DeleteObsoletePrestressEffects(InputLoadsStagedSectionExtreme loading)
        {
            // comb10 is the first BV_2 PrestressingEffect entry, if any; a second such entry would
            // remain.
            var comb10 = loading.Loads.Where(c => c.LoadType == LoadType.PrestressingEffect && c.CombiType == CombinationType.BV_2)
                .FirstOrDefault();
                
            if (comb10 != null)
            {
                int index = loading.Loads.IndexOf(comb10);
                loading.Loads.RemoveAt(index);
            }

            var comb10Sec = loading.Loads.Where(c => c.LoadType == LoadType.SecondaryPrestressForce && c.CombiType == CombinationType.BV_2)
                .FirstOrDefault();

            if (comb10Sec != null)
            {
                int index = loading.Loads.IndexOf(comb10Sec);
                loading.Loads.RemoveAt(index);
            }

            var comb10FatigueSec = loading.Loads.Where(c => c.LoadType == LoadType.SecondaryPrestressFatigueForce && c.CombiType == CombinationType.BV_2)
                 .FirstOrDefault();
                
            if (comb10FatigueSec != null)
            {
                int index = loading.Loads.IndexOf(comb10FatigueSec);
                loading.Loads.RemoveAt(index);
            }
        }

        /// <summary>
        /// Returns the ascending list of calculation times. It holds the member time-axis times,
        /// with the first point kept only when Time + Age &gt; 0, and, when extremeTimes is true,
        /// the extreme times not already present. For example, an axis of (0, age 0), 7, 28 with
        /// extremes at 28 and 100 gives [7, 28, 100]. Without member data only the extreme times,
        /// or nothing, are returned.
        /// </summary>
        private static IList<double> PrepareTimePoints(StagedSection stagedSection, bool extremeTimes)
        {
            var dbTimes = new List<double>();
            var memberData = stagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>();
            if (memberData is not null)
            {
                var timeAxis = memberData.GetTimeAxis(stagedSection.DesignMemberTimeAxisIndex);
                // Points are sorted first so the Time + Age test applies to the earliest point.
                var orderedTimes = timeAxis.Times.OrderBy(c => c.Time);
                if (orderedTimes.Any())
                {
                    var timePoint = orderedTimes.FirstOrDefault();
                    // A first point with Time + Age equal to zero is dropped; later points are
                    // added without this test.
                    if (timePoint is not null && (timePoint.Time + timePoint.Age).IsGreater(0))
                        dbTimes.Add(timePoint.Time);
                    dbTimes.AddRange(orderedTimes.Skip(1).Select(c => c.Time));
                }
            }

            if (extremeTimes)
            {
                foreach (var sectionExtreme in stagedSection.SectionExtremes)
                {
                    // Contains uses exact double equality, so only extreme times identical to an
                    // existing time are deduplicated.
                    if (!dbTimes.Contains(sectionExtreme.Time))
                        dbTimes.Add(sectionExtreme.Time);
                }
            }

            // Sorting restores ascending order after the extreme times are appended.
            IList<double> times = dbTimes.OrderBy(c => c).ToList();
            return times;
        }

        /// <summary>
        /// Returns the section's stored initial state or computes it with the provider from the
        /// collected loads and stores it. With neither a stored result nor a provider it returns
        /// null, and the copy steps in UpdateLoads then do nothing.
        /// </summary>
        private static IResultCheckBase CalculateInitialState(IServicePointResultStorage? projectResults, Func<CalculationInputParam, IList<double>, TypeOfInitialstateOfCSS, IResultCheckBase>? initialStateProvider, StagedSection stagedSection, IList<double> times, ILoadsInSection loads, TypeOfInitialstateOfCSS typeOfInitialstateOfCSS, ICalculationSetup concreteSetup)
        {
            var resInSecProvider = projectResults.GetResultsInSection(stagedSection);
            // A stored result takes priority, so the loads passed in only matter on the first
            // computation for a section.
            IResultCheckBase resultInitialStateOfCrossSection = resInSecProvider.OfType<ConcreteResults.IResInitialStateOfCrossSection>().FirstOrDefault();
            if (resultInitialStateOfCrossSection is null && initialStateProvider is not null)
            {
                // The first extreme of the section, if any, is passed along with the SLS
                // calculation type from the setup.
                var inputParam = new CalculationInputParam(stagedSection.GetRealReinfSection(concreteSetup), loads, stagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>(), stagedSection.DesignMemberSpanIndex, stagedSection.DesignMemberTimeAxisIndex, 2.4192e6, (concreteSetup as IConcSetup).TypeSLSCalculation, null, null, null, null, sectionExtremeBase: stagedSection.SectionExtremes.FirstOrDefault(), stateOfCrossSection: null);
                resultInitialStateOfCrossSection = initialStateProvider(inputParam, times, typeOfInitialstateOfCSS);
                // Storing the result makes later calls reuse it instead of recomputing.
                resInSecProvider.SetResult(resultInitialStateOfCrossSection);
            }

            return resultInitialStateOfCrossSection;
        }

        /// <summary>
        /// Returns the stored long-term losses of the section or, when missing and a provider
        /// exists, computes them and stores them for later calls.
        /// </summary>
        private static IResultCheckBase CalculateLongTermLosses(IServicePointResultStorage projectResults, Func<CalculationInputParam, IList<double>, IResultCheckBase>? lossesProvider, StagedSection stagedSection, IList<double> times, ICalculationSetup concreteSetup)
        {
            var resInSecProvider = projectResults.GetResultsInSection(stagedSection);
            IResultCheckBase resultResLossesCalc = resInSecProvider.OfType<ConcreteResults.IResLongthermLosses>().FirstOrDefault();
            if (resultResLossesCalc is null && lossesProvider is not null)
            {
                // Losses are computed from the stage loads including prestress, with no SLS
                // calculation type.
                var inputParam = new CalculationInputParam(stagedSection.GetRealReinfSection(concreteSetup), stagedSection.ActionStages.LoadsInSectionWithPrestress, stagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>(), stagedSection.DesignMemberSpanIndex, stagedSection.DesignMemberTimeAxisIndex, 2.4192e6, TypeOfSLSCalculation.None, null, null, null, null, null, null);
                resultResLossesCalc = lossesProvider(inputParam, times);
                resInSecProvider.SetResult(resultResLossesCalc);
            }
            return resultResLossesCalc;
        }

        private static IResultCheckBase CalculateUserInputStress(LongtermLosses longtermLosses, StagedSection stagedSection, IList<double> times)
        {
            // Builds a loss result from user-entered percentages; it is not stored in
            // projectResults, so it is rebuilt on every call.
            ConcreteResults.ResLongthermLosses resLongthermLosses = longtermLosses.CreateResLongthermLosses(typeof(LongtermLosses).GUID);

            // Only InitialStressLosses entries carry the user's percentages; each entry's first
            // component must be a tendon bar to be used.
            var tendonLosses = stagedSection.ActionStages.TendonStress.Where(c => c.LoadType == LoadType.InitialStressLosses).ToList();
            foreach (var tendonLossesLoad in tendonLosses)
            {
                var tendon = tendonLossesLoad.Components.FirstOrDefault() as ITendonBar;
                if (tendon is not null)
                {
                    var initialLosses = tendonLossesLoad.LoadImpulse as InputLoadLosses;
                    ILongTermLosses tendonLoss = new LongTermLosses();
                    // The tendon is keyed with the +10000 offset used for tendons throughout these
                    // results.
                    tendonLoss.Tendon = tendon.Id + 10000;
                    (resLongthermLosses as ConcreteResults.IResLongthermLosses).LongTermLosses.Add(tendonLoss);
                    ITimePoint timePrestress = null;
                    var concreteMemberData = stagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>();
                    if (concreteMemberData is not null)
                    {
                        var timeAxis = concreteMemberData.GetTimeAxis(stagedSection.DesignMemberTimeAxisIndex);
                        // The tendon's prestressing order selects its prestressing time on the
                        // member time axis; without member data this stays null.
                        timePrestress = timeAxis.PrestressingTimePoint(tendon.PrestressingOrder);
                    }

                    foreach (var time in times)
                    {
                        var alfa1 = (1 - initialLosses.ShortTermLossesPerc);
                        var alfa2 = 1d;
                        // Long-term losses are skipped only at the tendon's prestressing time. For
                        // example, Sigmapmax 1400 with short-term 0.1 and long-term 0.15 gives
                        // 1260 at that time and 1071 at every other time. With no prestressing
                        // time both factors apply everywhere.
                        if (timePrestress is null || !(timePrestress.Time.IsEqual(time)))
                            alfa2 = (1 - initialLosses.LongTermLossesPerc);
                        var losses = new LongTermLossesAge() { Time = time, SigmaIni = initialLosses.Sigmapmax * alfa1 * alfa2 };
                        tendonLoss.LossesAges.Add(losses);
                    }
                }
            }

            return resLongthermLosses;
        }

        /// <summary>
        /// For each time and each initial-state combination, builds one ResPrimaryForces holding,
        /// per tendon, the primary force from the tendon's initial strain. An entry is added even
        /// when no tendon has history, leaving its PrimaryForces empty. Times are skipped if the
        /// initial state reports no combinations.
        /// </summary>
        private static IList<ConcreteResults.ResPrimaryForces> CalculatePrimaryEffects(IServicePointResultStorage? projectResults, IProjectDataConcrete projectDataConcrete, IProjectData projectData, ICalculationSetup concreteSetup, IReinforcedSectModelFactory? modelFactory, StagedSection stagedSection, IList<double> times, IResultCheckBase initials)
        {
            var primaryForces = new List<ConcreteResults.ResPrimaryForces>();
            ResInitialStateOfCrossSection resInitialStateOfCrossSection = initials as ResInitialStateOfCrossSection;
            foreach (var time in times)
            {
                var combinations = resInitialStateOfCrossSection.GetCombinations();
                if (combinations is null)
                    continue;

                foreach (var combination in combinations)
                {
                    var primaryForce = new ConcreteResults.ResPrimaryForces(combination, time);
                    // The history may be null for a combination and time; then the entry stays
                    // empty.
                    var historyComponentInitial = resInitialStateOfCrossSection.GetHistoryComponentInitial(combination, time);
                    var matDiagramConcreteParam = new MatDiagramConcreteParam(stagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>(), stagedSection.DesignMemberTimeAxisIndex, time, stagedSection, null, null, 0, 0, TypeOfAnchorageZoneData.DuctSize);
                    // The tendon components come from a CheckCrackWidth model of the real section
                    // at this time.
                    var model = modelFactory.GetModel(ReinfSectModelType.CheckCrackWidth, stagedSection.GetRealReinfSection(concreteSetup), matDiagramConcreteParam);
                    var tendons = model.Items.OfType<ITendonComponent>();
                    var sum = new InternalForce();
                    foreach (var tendon in tendons)
                    {
                        IComponentInitial initial = null;
                        if(historyComponentInitial is not null)
                        {
                            // Tendon components are looked up by their own model id, which is also
                            // the key stored in PrimaryForces.
                            if (historyComponentInitial.History.TryGetValue(new KeyHCI(tendon.Id, time), out initial))
                            {
                                // Stress is strain times the KMod modulus. For example, EpsX
                                // -0.005 with a modulus of 195000 gives -975, which
                                // PrimaryForcesSupport converts into the tendon's force.
                                var primaryForceN = GALVENO.Common.Prestress.PrimaryForcesSupport.PrimaryForces(tendon, initial.CheckTimePlane.EpsX * tendon.GetModulus(EModulusType.KMod));
                                primaryForce.PrimaryForces.Add(tendon.Id, primaryForceN);
                            }
                        }
                    }
                    // Added for every combination and time, including entries with no tendon
                    // forces.
                    primaryForces.Add(primaryForce);
                }
            }

            return primaryForces;
        }


        /// <summary>
        /// For calculated or user-input losses, turns them into section loads for each time. It
        /// adds the tendon stress from the losses, the summed primary force and the secondary force
        /// for seven combinations. It also records the primary and secondary effects per (load
        /// type, time) in the section's IResPrestressEffects result.
        /// </summary>
        private static ILoadsInSection GetPrestressingLoads(IServicePointResultStorage projectResults, IProjectDataConcrete projectDataConcrete, IProjectData projectData, ICalculationSetup concreteSetup, IReinforcedSectModelFactory? modelFactory, StagedSection stagedSection, IList<double> times, IResultCheckBase resultLongTermLosses)
        {
            var loadInSection = new LoadsInSection();
            var resInSecProvider = projectResults.GetResultsInSection(stagedSection);
            // The prestress-effects result is created and stored on first use and reused
            // afterwards.
            var primaryEffects = resInSecProvider.OfType<ConcreteResults.IResPrestressEffects>().FirstOrDefault();
            if (primaryEffects is null)
            {
                primaryEffects = new ConcreteResults.ResPrestressEffects();
                resInSecProvider.SetResult(primaryEffects);
            }

            // Cleared so effects from an earlier run do not stay; entries are added again in the
            // loop below.
            primaryEffects.PrestressEffects.Clear();

                // Without losses no loads are produced and the effects stay empty.
                if (resultLongTermLosses is not null)
                {
                    // One primary-forces calculator serves every time point.
                    var primaryForces = new Services.Concrete.ServicePoint.Calculations.PrimaryForcesCalc(concreteSetup, projectDataConcrete, projectData, modelFactory);
                    foreach (var time in times)
                    {
                        var inputParam = new CalculationInputParam(stagedSection.GetRealReinfSection(concreteSetup), null, stagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>(), stagedSection.DesignMemberSpanIndex, stagedSection.DesignMemberTimeAxisIndex, time, TypeOfSLSCalculation.None, null, null, null, null, sectionExtremeBase: null, stateOfCrossSection: null);
                        // The primary forces are calculated per time from the real section and the
                        // losses.
                        var resultWithPrestressEffects = primaryForces.Calculate(inputParam, resultLongTermLosses as ConcreteResults.IResLongthermLosses);
                        var iResPrimaryForces = resultWithPrestressEffects as ConcreteResults.IResPrimaryForces;
                        var primarySecondaryInTimes = new Dictionary<double, InternalForce>();
                        foreach (var primaryForce in iResPrimaryForces.PrimaryForces)
                        {
                            var tendon = stagedSection.GetRealReinfSection(concreteSetup).GetTendon(primaryForce.Key - 10000) as ITendonBar;
                            // Stays 0 when the losses hold no entry for the tendon or this time.
                            double sigma = 0;
                            // API: read prestress loss of tendon
                            var atLoss = LongtermLosses.GetLongTermLosses(resultLongTermLosses as ConcreteResults.IResLongthermLosses, primaryForce.Key, false);
                            // API: read loss in selected time point
                            if (atLoss is not null)
                            {
                                // The loss record for this time supplies SigmaIni as the tendon
                                // stress.
                                var atLossInTime = LongtermLosses.GetLongTermLossesAge(atLoss, time, false);
                                if (atLossInTime is not null)
                                    sigma = atLossInTime.SigmaIni;
                            }

                            List<ElementBase> elements = new List<ElementBase>() { tendon as ElementBase };
                            var inputLoad = new InputLoadInComponent()
                                { Components = elements.ToArray(),
                                    LoadImpulse = new InternalStress() { X = sigma },
                                    Time = time,
                                    LoadType = LoadType.TendonStress,
                                    CombiType = CombinationType.BV_2
                                };

                            // The same tendon stress is registered for each of the seven
                            // combinations listed.
                            loadInSection.AddLoadToComponent(tendon, inputLoad.LoadImpulse, CombinationType.BV_Basic, inputLoad.LoadType, inputLoad.Time);
                            loadInSection.AddLoadToComponent(tendon, inputLoad.LoadImpulse, CombinationType.BV_1, inputLoad.LoadType, inputLoad.Time);
                            loadInSection.AddLoadToComponent(tendon, inputLoad.LoadImpulse, CombinationType.BV_Special, inputLoad.LoadType, inputLoad.Time);
                            loadInSection.AddLoadToComponent(tendon, inputLoad.LoadImpulse, CombinationType.BV_Special_Impact, inputLoad.LoadType, inputLoad.Time);
                            loadInSection.AddLoadToComponent(tendon, inputLoad.LoadImpulse, CombinationType.SLSCharacteristic, inputLoad.LoadType, inputLoad.Time);
                            loadInSection.AddLoadToComponent(tendon, inputLoad.LoadImpulse, CombinationType.SLSFrequent, inputLoad.LoadType, inputLoad.Time);
                            loadInSection.AddLoadToComponent(tendon, inputLoad.LoadImpulse, CombinationType.SLSQuasiPermanent, inputLoad.LoadType, inputLoad.Time);

                            var concreteMemberData = stagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>();
                            if (concreteMemberData is not null)
                            {
                                var internalForce = new InternalForce();
                                var timeAxis = concreteMemberData.GetTimeAxis(stagedSection.DesignMemberTimeAxisIndex);
                                // As in CopyPrestressEffectsToExtreme, forces are grouped by the
                                // time point at which the tendon is prestressed.
                                var timePoint = timeAxis.PrestressingTimePoint(tendon.PrestressingOrder);
                                primarySecondaryInTimes.TryGetValue(timePoint.Time, out internalForce);
                                if (internalForce is not null)
                                    internalForce.AddAssign(primaryForce.Value);
                                else primarySecondaryInTimes.Add(timePoint.Time, new InternalForce(primaryForce.Value));
                            }
                        }

                        //sum in time
                        var primaryImpulse = new InternalForce();
                        // Summing the groups gives the total primary force of all grouped tendons
                        // at this time; for groups {7: -800, 28: -400} the impulse is -1200.
                        primarySecondaryInTimes.ForEach(c => primaryImpulse.AddAssign(c.Value));
                        loadInSection.AddLoad(primaryImpulse, CombinationType.BV_Basic, LoadType.PrestressingEffect, time);
                        loadInSection.AddLoad(primaryImpulse, CombinationType.BV_1, LoadType.PrestressingEffect, time);
                        loadInSection.AddLoad(primaryImpulse, CombinationType.BV_Special, LoadType.PrestressingEffect, time);
                        loadInSection.AddLoad(primaryImpulse, CombinationType.BV_Special_Impact, LoadType.PrestressingEffect, time);
                        loadInSection.AddLoad(primaryImpulse, CombinationType.SLSCharacteristic, LoadType.PrestressingEffect, time);
                        loadInSection.AddLoad(primaryImpulse, CombinationType.SLSFrequent, LoadType.PrestressingEffect, time);
                        loadInSection.AddLoad(primaryImpulse, CombinationType.SLSQuasiPermanent, LoadType.PrestressingEffect, time);

                        //compute secondary forces
                        var stagesPrimaryLoads = stagedSection.ActionStages.PrestressLoad;
                        // Only stage loads at or before the current time are used.
                        var stagesPrimaryLoadsInTime = stagesPrimaryLoads.Where(c => c.LoadType == LoadType.PrestressingEffect && c.Time.IsLesserOrEqual(time));
                        var stagesSecondaryLoadsInTime = stagesPrimaryLoads.Where(c => c.LoadType == LoadType.SecondaryPrestressForce && c.Time.IsLesserOrEqual(time));
                        // Starts at zero; it is recorded in the effects below even when no
                        // secondary stage loads exist.
                        var stagesSecondaryLoad = new InternalForce();

                        // Alfa interpolation as in CopyPrestressEffectsToExtreme: each stage
                        // secondary force is scaled by computed N / stage N at its time, with a
                        // zero stage N giving zero.
                        if (stagesPrimaryLoadsInTime.Any() && stagesSecondaryLoadsInTime.Any())
                        {
                            //alfa interpolation
                            foreach (var stagesPrimaryLoad in stagesPrimaryLoadsInTime)
                            {

                                primarySecondaryInTimes.TryGetValue(stagesPrimaryLoad.Time, out InternalForce internalForce);
                                if (internalForce is not null)
                                {
                                    var stagesPrimary = stagesPrimaryLoad.LoadImpulse as InternalForce;
                                    var alfaCorrection = stagesPrimary.N.IsEqual(0) ? 0 : internalForce.N / stagesPrimary.N;
                                    var stagesSecondaries = stagesSecondaryLoadsInTime.Where(c => c.Time.IsEqual(stagesPrimaryLoad.Time));
                                    var stagesSecondary = stagesSecondaries.FirstOrDefault();
                                    if (stagesSecondary is not null)
                                    {
                                        var internalForceSecondary = stagesSecondary.LoadImpulse as InternalForce;
                                        stagesSecondaryLoad.AddAssign(internalForceSecondary.Multiply(alfaCorrection));
                                    }
                                }
                            }
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_Basic, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_1, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_Special, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_Special_Impact, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.SLSCharacteristic, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.SLSFrequent, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.SLSQuasiPermanent, LoadType.SecondaryPrestressForce, time);
                        }
                        else if (stagesSecondaryLoadsInTime.Any())
                        {
                            //summarize
                            stagesSecondaryLoadsInTime.ForEach(c => stagesSecondaryLoad.AddAssign(c.LoadImpulse as InternalForce));
                            // With no primary stage loads up to this time, the secondary stage
                            // loads are summed without scaling.
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_Basic, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_1, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_Special, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_Special_Impact, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.SLSCharacteristic, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.SLSFrequent, LoadType.SecondaryPrestressForce, time);
                            loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.SLSQuasiPermanent, LoadType.SecondaryPrestressForce, time);
                        }

                        // The first value for a given (type, time) key is kept; a repeated time
                        // does not overwrite it.
                        Tuple<LoadType, double> prestressEffect = new Tuple<LoadType, double>(LoadType.PrestressingEffect, time);
                        if (!primaryEffects.PrestressEffects.ContainsKey(prestressEffect))
                        {
                            primaryEffects.PrestressEffects.Add(prestressEffect, primaryImpulse);
                        }

                        Tuple<LoadType, double> prestressSecEffect = new Tuple<LoadType, double>(LoadType.SecondaryPrestressForce, time);
                        if (!primaryEffects.PrestressEffects.ContainsKey(prestressSecEffect))
                        {
                            primaryEffects.PrestressEffects.Add(prestressSecEffect, stagesSecondaryLoad);
                        }

                    }
                }

            return loadInSection;
        }

        /// <summary>
        /// For imported prestress, copies the stage PrestressingLoads. Then, for each time, it adds
        /// the primary and secondary forces stored at the latest time-axis point not after that
        /// time, for seven combinations. Forces default to zero when no stored entry exists, and
        /// the effects result records only entries that were found.
        /// </summary>
        private static ILoadsInSection GetPrestressingLoads(IServicePointResultStorage projectResults, StagedSection stagedSection, IList<double> times)
        {
            var loadInSection = new LoadsInSection();
            var resInSecProvider = projectResults.GetResultsInSection(stagedSection);
            // As in the calculated path, the effects result is created on first use and then
            // cleared.
            var prestressEffects = resInSecProvider.OfType<ConcreteResults.IResPrestressEffects>().FirstOrDefault();
            if (prestressEffects is null)
            {
                prestressEffects = new ConcreteResults.ResPrestressEffects();
                resInSecProvider.SetResult(prestressEffects);
            }

            prestressEffects.PrestressEffects.Clear();
            // Stage prestressing loads are passed through unchanged before the per-time forces are
            // added.
            loadInSection.AddLoads(stagedSection.ActionStages.PrestressingLoads);
            IList<ITimePoint> timePoints = null;
            var memberData = stagedSection.CheckMember.GetAttribute<Services.MemberData.Concrete.IConcreteMemberData>();
            if (memberData is not null)
            {
                var timeAxis = memberData.GetTimeAxis(stagedSection.DesignMemberTimeAxisIndex);
                timePoints = timeAxis.Times.OrderBy(c => c.Time).ToList();
            }

            foreach (var time in times)
            {
                // For example, with axis points [7, 28], time 30 selects 28, while time 5 selects
                // nothing and adds no loads for that time.
                var selectedTime = timePoints
                    .Where(c => c.Time.IsLesserOrEqual(time))
                    .OrderBy(c => c.Time)
                    .LastOrDefault();

                if (selectedTime is not null)
                {
                    // Starts at zero so a time with no stored primary entry still adds a zero load
                    // for each combination.
                    var primary = new InternalForce();
                    var primaryImpulse = stagedSection.ActionStages.PrestressLoad
                        .Where(c => c.Time.IsEqual(selectedTime.Time) && c.LoadType == LoadType.PrestressingEffect).FirstOrDefault();
                    if (primaryImpulse is not null)
                        primary.AddAssign(primaryImpulse.LoadImpulse as InternalForce);

                    Tuple<LoadType, double> prestressEffect = new Tuple<LoadType, double>(LoadType.PrestressingEffect, time);
                    // Recorded only when a stored entry exists and the key is not yet present.
                    if (primaryImpulse is not null && !prestressEffects.PrestressEffects.ContainsKey(prestressEffect))
                        prestressEffects.PrestressEffects.Add(prestressEffect, primaryImpulse.LoadImpulse as InternalForce);

                    loadInSection.AddLoad(primary, CombinationType.BV_Basic, LoadType.PrestressingEffect, time);
                    loadInSection.AddLoad(primary, CombinationType.BV_1, LoadType.PrestressingEffect, time);
                    loadInSection.AddLoad(primary, CombinationType.BV_Special, LoadType.PrestressingEffect, time);
                    loadInSection.AddLoad(primary, CombinationType.BV_Special_Impact, LoadType.PrestressingEffect, time);
                    loadInSection.AddLoad(primary, CombinationType.SLSCharacteristic, LoadType.PrestressingEffect, time);
                    loadInSection.AddLoad(primary, CombinationType.SLSFrequent, LoadType.PrestressingEffect, time);
                    loadInSection.AddLoad(primary, CombinationType.SLSQuasiPermanent, LoadType.PrestressingEffect, time);

                    // Secondary forces follow the same pattern: zero by default, recorded in the
                    // effects only when found.
                    var stagesSecondaryLoad = new InternalForce();
                    var primarySecondaryImpulse = stagedSection.ActionStages.PrestressLoad
                        .Where(c => c.Time.IsEqual(selectedTime.Time) && c.LoadType == LoadType.SecondaryPrestressForce).FirstOrDefault();
                    if (primarySecondaryImpulse is not null)
                        stagesSecondaryLoad.AddAssign(primarySecondaryImpulse.LoadImpulse as InternalForce);

                    Tuple<LoadType, double> prestressSecEffect = new Tuple<LoadType, double>(LoadType.SecondaryPrestressForce, time);
                    if (primarySecondaryImpulse is not null && !prestressEffects.PrestressEffects.ContainsKey(prestressSecEffect))
                        prestressEffects.PrestressEffects.Add(prestressSecEffect, primarySecondaryImpulse.LoadImpulse as InternalForce);

                    loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_Basic, LoadType.SecondaryPrestressForce, time);
                    loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_1, LoadType.SecondaryPrestressForce, time);
                    loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_Special, LoadType.SecondaryPrestressForce, time);
                    loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.BV_Special_Impact, LoadType.SecondaryPrestressForce, time);
                    loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.SLSCharacteristic, LoadType.SecondaryPrestressForce, time);
                    loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.SLSFrequent, LoadType.SecondaryPrestressForce, time);
                    loadInSection.AddLoad(stagesSecondaryLoad, CombinationType.SLSQuasiPermanent, LoadType.SecondaryPrestressForce, time);
                }
            }

            return loadInSection;
        }

        /// <summary>
        /// Copies ConsoleParameter tendon entries from the stage TendonStress list to every extreme
        /// whose time equals one of the times exactly (==, no tolerance). An existing
        /// ConsoleParameter load for the same first component gets the new impulse; otherwise a new
        /// component load is appended. Each matched load is stamped with the time.
        /// </summary>
        private static void CopyPrestressAnchorage(StagedSection stagedSection, IList<double> times)
        {
            var tendonStress = stagedSection.ActionStages.TendonStress.Where(c => c.LoadType == LoadType.ConsoleParameter).ToList();
            if (tendonStress is not null && tendonStress.Any())
            {
                foreach (var time in times)
                {
                    var sectionExtremes = stagedSection.SectionExtremes.Where(c => c.Time == time);
                    foreach (StagedSectionExtreme sectionExtreme in sectionExtremes)
                    {
                        foreach (var tendon in tendonStress)
                        {
                            // Matching uses the first component of the stage entry and the
                            // ConsoleParameter load type.
                            var existing = sectionExtreme.LoadingInSection.ComponentLoads.Where(c => c.Components.Contains(tendon.Components.FirstOrDefault()) && c.LoadType == LoadType.ConsoleParameter).FirstOrDefault();
                            if (existing is not null)
                            {
                                existing.LoadImpulse = tendon.LoadImpulse;
                            }
                            else
                            {
                                // A new load copies components, impulse, type, combination and
                                // distribution from the stage entry.
                                existing = new InputLoadInComponent() { Components = tendon.Components, LoadImpulse = tendon.LoadImpulse, LoadType = tendon.LoadType, CombiType = tendon.CombiType, LoadDistribution = tendon.LoadDistribution };
                                sectionExtreme.LoadingInSection.ComponentLoads.Add(existing);
                            }

                            // The time is set for both updated and new loads.
                            existing.Time = time;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the NoTendonExclusion flag of an ECEN or SIA setup and false for any other
        /// setup, including null.
        /// </summary>
        private static bool AllowBarsOutsideCssGeometry(ICalculationSetup? concreteSetup)
        {
            if (concreteSetup is IConcSetupECEN)
                return (concreteSetup as IConcSetupECEN).NoTendonExclusion;
            if (concreteSetup is IConcSetupSIA)
                return (concreteSetup as IConcSetupSIA).NoTendonExclusion;
            return false;
        }
    }
}
