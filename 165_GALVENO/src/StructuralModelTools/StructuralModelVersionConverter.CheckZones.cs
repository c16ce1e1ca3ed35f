/*
 * Upgrades a loaded structural model with static helpers that do not call one another. One helper
 * acts only when the named "ModelGenerator" instance reports the generator assembly name
 * "MidasLink"; it puts each design beam member into its earliest and latest construction stages
 * and gives it a local time axis. Two helpers fill the reinforcement-type collection attribute of
 * a compound check member, creating the attribute when it is missing: one adds zones where
 * cross-sections change, and one turns the reinforced sections found on design beam check
 * positions into reinforcement types, removing duplicate sections from the model. The last helper
 * adds evenly spaced check positions inside executing zones, but only for models of version 19 or
 * lower that have construction stages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using GALVENO;
using GALVENO.BasicTypes.Geometry;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.ProjectData.Data;
using GALVENO.ProjectData.Model;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Structure.CheckMember;
using SyneLin.StructModel.Libraries.ConstructionStage;
using CI.Prestress.TendonDesignerProject;

namespace StructuralModelTools
{
    public partial class StructuralModelVersionConverter
    {

        /// <summary>
        /// Updates ConstructionStages for MIDAS models.
        /// </summary>
        /// <param name="structModel">Structural model</param>
        /// <returns>Flag indicating the fix was conducted</returns>
        static bool UpdateStagesOnMidasProject(IStructuralModel structModel)
        {
            // This flag is also the return value; it becomes true only for a recognised generator,
            // and every change below is made only in that case.
            bool modelUpgradeRequired = false;

            IDictionary<string, object> namedInstances = structModel.ContainerStorage.NamedInstanceMap;
            object generator = null;
            // The first entry keyed "ModelGenerator" wins. If there is none, generator stays null,
            // the cast below yields null and the method returns false without changing anything.
            foreach (KeyValuePair<string, object> pair in namedInstances)
            {
                if (pair.Key == "ModelGenerator")
                {
                    generator = pair.Value;
                    break;
                }
            }
            IStructuralModelOrigin modelOrigin = generator as IStructuralModelOrigin;
            if (modelOrigin != null && modelOrigin.GeneratorAssemblyName == "MidasLink")
                modelUpgradeRequired = true;

            if (!modelUpgradeRequired)
                return modelUpgradeRequired;

            var stages = structModel.ContainerStorage.GetContainer<SyneLin.StructModel.Libraries.ConstructionStage.IConstructionStage>();
            // With no construction stages there is no last stage. The last stage is matched by
            // time with a 1E-10 tolerance.
            double lastStageTime = stages.GetElements().Values.Select(st => st.Time).DefaultIfEmpty().Max();
            // If several stages share the largest time, the first one enumerated becomes
            // lastStage.
            var lastStage = stages.GetElements().Values.FirstOrDefault(st => st.Time.IsEqual(lastStageTime, 1E-10));

            foreach (IDesignBeam db in structModel.ContainerStorage.GetContainer<IDesignBeam>().GetElements().Values)
            {
                // Every member of a design beam gets the same stage treatment; null members are
                // skipped.
                foreach (IMember1D mb in db.Members)
                {
                    if (mb == null)
                        continue;

                    // A local stage time beyond 1E-9 becomes a negative age at connection, so a
                    // LocalStageTime of 28 gives AgeAtConnection -28. A separate axis is added to
                    // each member.
                    if (!db.LocalStageTime.IsZero(1E-9))
                    {
                        IMemberLocalTimeAxis axis = structModel.ConstructionStageFactory.CreateMemberLocalTimeAxis();
                        axis.AgeAtConnection = -1 * db.LocalStageTime;
                        mb.AddAttribute(axis);
                    }

                    // The beam's stage references are sorted by stage time. The earliest stage
                    // receives the member as a structural element, and the latest one activates
                    // it.
                    var orderSt = db.ConstructionStages.OrderBy(st => st.StageNew.Time);
                    var requiredSt = orderSt.FirstOrDefault();
                    var requiredAct = orderSt.LastOrDefault();

                    if (requiredSt != null)
                    {
                        requiredSt.StageNew.StructuralElements.AddItem(mb);
                    }
                    // The comparison is by reference. When the beam's latest stage is the model's
                    // last stage, no activation entry is added. With a single stage reference, the
                    // same stage gets both the plain entry and the activation, unless it is the
                    // last stage.
                    if ((requiredAct != null) && (requiredAct.StageNew != lastStage))
                    {
                        requiredAct.StageNew.StructuralElements.AddItem(mb, StageAction.Activate);
                    }
                }
            }

            return modelUpgradeRequired;
        }
        /// <summary>
        /// Creates default check zones with reinforcement types along the design member.
        /// </summary>
        /// <param name="structModel">Structural model</param>
        /// <param name="designMember"> base Design member</param>
        /// <param name="checkMember">New 1D design member</param>
        /// <param name="checkMemberLength">Length of the check member</param>
        static void CreateDefaultZones(IStructuralModel structModel, IDesignMember designMember,
    ICompoundCheckMember1D checkMember, double checkMemberLength)
        {
            // Elements are walked in member order, and posLength sums their lengths, so every zone
            // starts at the start of an element. With element lengths 2, 3 and 5 and
            // checkMemberLength 10, a zone opened at the third element gets RelativePosition 0.5.
            // checkMemberLength must be nonzero for these positions to be meaningful.
            var listMembers = designMember.Members.OfType<IMember1D>().ToList();
            double posLength = 0;
            // -1 marks that no element has been processed yet, so the first element takes the
            // first branch below.
            int lastBeginCssId = -1;
            int lastEndCssId = -1;

            // An existing reinforcement-type collection is reused; otherwise a new one is attached
            // before any zone is made.
            IReinfTypeCollectionAttribute rt = checkMember.GetAttribute<IReinfTypeCollectionAttribute>();

            if (rt is null)
            {
                rt = new ReinfTypeCollectionAttribute();
                checkMember.AddAttribute(rt);
            }

            // True when the last element processed was tapered (begin id differs from end id). The
            // next uniform element then opens a zone where the taper ends.
            bool beforeTransition = false;
            // Reinforcement types created by this call get ids 1, 2, 3 and so on, in order of
            // creation.
            int key = 1;

            for (int j = 0; j < listMembers.Count; j++)
            {
                IMember1D member = listMembers[j];
                for (int i = 0; i < member.Elements1D.Count; i++)
                {
                    double segmentLength = member.Elements1D[i].LineSegment.GetLength();

                    // The first element always opens a zone at the start of the member. Its
                    // reinforcement type pairs the element's begin and end cross-section ids.
                    if (lastBeginCssId == -1)
                    {
                        lastBeginCssId = member.Elements1D[i].CrossSectionBegin.Id;
                        lastEndCssId = member.Elements1D[i].CrossSectionEnd.Id;

                        if (lastBeginCssId != lastEndCssId)
                        {
                            CheckZoneOnDesignMember1D transitionZoneBefore = new CheckZoneOnDesignMember1D();
                            transitionZoneBefore.ExecuteCheck = true;
                            transitionZoneBefore.RelativePosition = posLength / checkMemberLength;

                            checkMember.Zones.Add(transitionZoneBefore);

                            // A type with the same begin/end id pair is reused. This lets repeated
                            // cross-section pairs share one reinforcement type, and a new type is
                            // created only when none matches.
                            IReinforcementType1D reinfType = rt.ReinforcementTypeCollection.Select(rtk => rtk.Value)
                                .OfType< IReinforcementType1D>().FirstOrDefault(rt => rt.CrossSectionId == lastBeginCssId
                                && rt.CrossSectionId2 == lastEndCssId);

                            if (reinfType is null)
                            {
                                reinfType = structModel.CheckStructMemberFactory.CreateReinforcementType1D();
                                reinfType.CrossSectionId = lastBeginCssId;
                                reinfType.CrossSectionId2 = lastEndCssId;
                                reinfType.Id = key++;
                                rt.ReinforcementTypeCollection.Add(reinfType.Id, reinfType);
                            }
                            StructuralReinforcementAttribute zoneRt = new StructuralReinforcementAttribute();
                            zoneRt.ReinforcementType = reinfType;
                            transitionZoneBefore.AddAttribute(zoneRt);

                            beforeTransition = true;
                        }
                        else
                        {
                            CheckZoneOnDesignMember1D transitionZoneAfter = new CheckZoneOnDesignMember1D();
                            transitionZoneAfter.ExecuteCheck = true;
                            transitionZoneAfter.RelativePosition = posLength / checkMemberLength;

                            checkMember.Zones.Add(transitionZoneAfter);

                            IReinforcementType1D reinfType = rt.ReinforcementTypeCollection.Select(rtk => rtk.Value)
                                .OfType< IReinforcementType1D>().FirstOrDefault(rt => rt.CrossSectionId == lastBeginCssId
                                && rt.CrossSectionId2 == lastEndCssId);

                            if (reinfType is null)
                            {
                                reinfType = structModel.CheckStructMemberFactory.CreateReinforcementType1D();
                                reinfType.CrossSectionId = lastBeginCssId;
                                reinfType.CrossSectionId2 = lastEndCssId;
                                reinfType.Id = key++;
                                rt.ReinforcementTypeCollection.Add(reinfType.Id, reinfType);
                            }
                            StructuralReinforcementAttribute zoneRt = new StructuralReinforcementAttribute();
                            zoneRt.ReinforcementType = reinfType;
                            transitionZoneAfter.AddAttribute(zoneRt);

                            beforeTransition = false;
                        }
                    }
                    else
                    {
                        // Every later tapered element opens its own zone, even when it directly
                        // follows another taper with the same ids.
                        if (member.Elements1D[i].CrossSectionBegin.Id != member.Elements1D[i].CrossSectionEnd.Id)
                        {
                            CheckZoneOnDesignMember1D transitionZoneData = new CheckZoneOnDesignMember1D();
                            transitionZoneData.ExecuteCheck = true;
                            transitionZoneData.RelativePosition = posLength / checkMemberLength;

                            checkMember.Zones.Add(transitionZoneData);

                            IReinforcementType1D reinfType = rt.ReinforcementTypeCollection.Select(rtk => rtk.Value)
                                .OfType< IReinforcementType1D>().FirstOrDefault(rt => rt.CrossSectionId == member.Elements1D[i].CrossSectionBegin.Id
                                && rt.CrossSectionId2 == member.Elements1D[i].CrossSectionEnd.Id);

                            if (reinfType is null)
                            {
                                reinfType = structModel.CheckStructMemberFactory.CreateReinforcementType1D();
                                reinfType.CrossSectionId = member.Elements1D[i].CrossSectionBegin.Id;
                                reinfType.CrossSectionId2 = member.Elements1D[i].CrossSectionEnd.Id;
                                reinfType.Id = key++;
                                rt.ReinforcementTypeCollection.Add(reinfType.Id, reinfType);
                            }
                            StructuralReinforcementAttribute zoneRt = new StructuralReinforcementAttribute();
                            zoneRt.ReinforcementType = reinfType;
                            transitionZoneData.AddAttribute(zoneRt);

                            beforeTransition = true;
                        }
                        else
                        {
                            // A uniform element that continues the previous end cross-section
                            // opens a zone only right after a taper. For elements A–A, A–B, B–B,
                            // B–B, zones are opened at the first three elements and none at the
                            // fourth.
                            if (lastEndCssId == member.Elements1D[i].CrossSectionBegin.Id)
                            {
                                if (beforeTransition)
                                {
                                    CheckZoneOnDesignMember1D transitionZoneAfter = new CheckZoneOnDesignMember1D();
                                    transitionZoneAfter.ExecuteCheck = true;
                                    transitionZoneAfter.RelativePosition = posLength / checkMemberLength;

                                    checkMember.Zones.Add(transitionZoneAfter);

                                    IReinforcementType1D reinfType = rt.ReinforcementTypeCollection.Select(rtk => rtk.Value)
                                        .OfType< IReinforcementType1D>().FirstOrDefault(rt => rt.CrossSectionId == member.Elements1D[i].CrossSectionBegin.Id
                                        && rt.CrossSectionId2 == member.Elements1D[i].CrossSectionEnd.Id);

                                    if (reinfType is null)
                                    {
                                        reinfType = structModel.CheckStructMemberFactory.CreateReinforcementType1D();
                                        reinfType.CrossSectionId = member.Elements1D[i].CrossSectionBegin.Id;
                                        reinfType.CrossSectionId2 = member.Elements1D[i].CrossSectionEnd.Id;
                                        reinfType.Id = key++;
                                        rt.ReinforcementTypeCollection.Add(reinfType.Id, reinfType);
                                    }
                                    StructuralReinforcementAttribute zoneRt = new StructuralReinforcementAttribute();
                                    zoneRt.ReinforcementType = reinfType;
                                    transitionZoneAfter.AddAttribute(zoneRt);
                                }
                            }
                            else
                            {
                                // A uniform element whose begin differs from the previous end
                                // marks a jump in cross-section and opens a zone with its own
                                // type.
                                if (lastEndCssId != member.Elements1D[i].CrossSectionBegin.Id)
                                {
                                    CheckZoneOnDesignMember1D transitionZoneData = new CheckZoneOnDesignMember1D();
                                    transitionZoneData.ExecuteCheck = true;
                                    transitionZoneData.RelativePosition = posLength / checkMemberLength;

                                    checkMember.Zones.Add(transitionZoneData);

                                    IReinforcementType1D reinfType = rt.ReinforcementTypeCollection.Select(rtk => rtk.Value)
                                        .OfType< IReinforcementType1D>().FirstOrDefault(rt => rt.CrossSectionId == member.Elements1D[i].CrossSectionBegin.Id
                                        && rt.CrossSectionId2 == member.Elements1D[i].CrossSectionEnd.Id);

                                    if (reinfType is null)
                                    {
                                        reinfType = structModel.CheckStructMemberFactory.CreateReinforcementType1D();
                                        reinfType.CrossSectionId = member.Elements1D[i].CrossSectionBegin.Id;
                                        reinfType.CrossSectionId2 = member.Elements1D[i].CrossSectionEnd.Id;
                                        reinfType.Id = key++;
                                        rt.ReinforcementTypeCollection.Add(reinfType.Id, reinfType);
                                    }
                                    StructuralReinforcementAttribute zoneRt = new StructuralReinforcementAttribute();
                                    zoneRt.ReinforcementType = reinfType;
                                    transitionZoneData.AddAttribute(zoneRt);
                                }
                            }
                            // Any uniform element clears the taper flag, so the run of equal
                            // sections that follows adds no more zones.
                            beforeTransition = false;
                        }
                        // The first-element branch has already set these ids, so they only need
                        // updating here.
                        lastBeginCssId = member.Elements1D[i].CrossSectionBegin.Id;
                        lastEndCssId = member.Elements1D[i].CrossSectionEnd.Id;
                    }
                    // Advancing the position after the zone is made keeps each zone's
                    // RelativePosition at the start of its element.
                    posLength += segmentLength;
                }
            }
        }


        /// <summary>
        /// Groups the reinforced sections found on the check positions of the given design beams,
        /// one group for each section that compares equal with bar type NS. Each group becomes a
        /// reinforcement type on the check member, unless it is a tapered section that an existing
        /// type already covers. Duplicate and already-covered sections are removed from the model's
        /// container.
        /// </summary>
        private static void AttachReinforcementTypes(IStructuralModel structModel, List<IDesignBeam> listDB, ICompoundCheckMember1D checkMember,
            IDesignMember designMember)
        {
            IContainer<IReinforcedSection> reinfContainer = structModel.ContainerStorage.GetContainer<IReinforcedSection>();
            List<IReinforcedSection> onlyOnActualSecs = new List<IReinforcedSection>();
            // Each tuple holds one representative section and the total positions of the check
            // positions that use an equal section.
            List<Tuple<IReinforcedSection, List<double>>> reinforcedByCheckpos = new List<Tuple<IReinforcedSection, List<double>>>();
            foreach (IDesignBeam db in listDB)
            {
                ICheckDesignBeam cd = db.CheckMember;

                // Beams without a check member, or with no check positions, add nothing.
                if (cd != null)
                    if (cd.CheckPositions.Any())
                    {
                        foreach (ICheckDesignBeamPosition cp in cd.CheckPositions.OfType<ICheckDesignBeamPosition>())
                        {
                            IStructuralReinforcementAttribute reinfAtt = cp.GetAttribute<StructuralReinforcementAttribute>();
                            IReinforcedSection reinfSection = null;
                            if (reinfAtt != null && reinfAtt.ReinforcedSection != null)
                            {
                                // The attribute's section is looked up by id in the container. A
                                // position whose id is not found there is ignored.
                                reinfContainer.GetElements().TryGetValue(reinfAtt.ReinforcedSection.Id, out reinfSection);
                            }
                            if (reinfSection != null)
                            {
                                bool added = false;
                                foreach (var reinfByCp in reinforcedByCheckpos)
                                {
                                    if (reinfByCp.Item1.Compare(reinfSection, BarType.NS))
                                    {
                                        // A matching section only adds its position, and a
                                        // distinct duplicate section is queued for removal.
                                        reinfByCp.Item2.Add(cp.Position.TotalPosition);
                                        added = true;
                                        if (!ReferenceEquals(reinfByCp.Item1, reinfSection))
                                            onlyOnActualSecs.Add(reinfSection);
                                        break;
                                    }
                                }
                                // A section that matches no group starts a new group and becomes
                                // that group's representative.
                                if (!added)
                                {
                                    List<double> lis = new List<double>() { cp.Position.TotalPosition };
                                    reinforcedByCheckpos.Add(new Tuple<IReinforcedSection, List<double>>(reinfSection, lis));
                                }
                            }
                        }
                    }
            }
            IReinfTypeCollectionAttribute reinfCollect = checkMember.GetAttribute<IReinfTypeCollectionAttribute>();
            // The collection is created only when there is something to add. With no groups, the
            // loop below never runs, so a null collection is not touched.
            if (reinforcedByCheckpos.Any() && reinfCollect == null)
            {
                reinfCollect = new ReinfTypeCollectionAttribute();
                checkMember.AddAttribute(reinfCollect);
            }
            foreach (var reinForce in reinforcedByCheckpos)
            {
                IReinforcedSection reinfSection = reinForce.Item1;
                bool isTapered = reinfSection is ITaperedReinfSection;
                bool isAlreadyPresent = false;
                // Only tapered sections can be found already present. They are compared with
                // existing types whose ReinforcementCrossSectionId resolves to a tapered section.
                // Uniform sections always get a new type.
                foreach (var rt in reinfCollect.ReinforcementTypeCollection)
                {
                    IReinforcedSection castSection;
                    reinfContainer.GetElements().TryGetValue(rt.Value.ReinforcementCrossSectionId, out castSection);
                    if (castSection != null && castSection is ITaperedReinfSection)
                    {
                        if (isTapered && reinfSection.Compare(castSection, BarType.NS))
                        {
                            isAlreadyPresent = true;
                            break;
                        }
                    }
                }
                if (isAlreadyPresent)
                {
                    // A covered tapered section gets no new type and is queued for removal like a
                    // duplicate.
                    onlyOnActualSecs.Add(reinfSection);
                    continue;
                }
                // The next id is the largest existing id plus one, so ids 1, 2 and 5 give 6 and an
                // empty collection gives 1. It is recomputed each pass, so types added earlier in
                // this loop are counted.
                int key = 1;
                if (reinfCollect.ReinforcementTypeCollection.Any())
                {
                    key = reinfCollect.ReinforcementTypeCollection.Max(rtk => rtk.Value.Id) + 1;
                }
                IReinforcementType1D rt1d = structModel.CheckStructMemberFactory.CreateReinforcementType1D();
                // A tapered section pairs its own cross-section with its interpolation
                // cross-section. A uniform section uses the same id twice, like the uniform zones
                // made in CreateDefaultZones.
                rt1d.CrossSectionId = reinfSection.CrossSection.Id;
                if (isTapered)
                {
                    rt1d.CrossSectionId2 = (reinfSection as ITaperedReinfSection).InterpolationCss.Id;
                }
                else
                {
                    rt1d.CrossSectionId2 = reinfSection.CrossSection.Id;
                }

                rt1d.Id = key;
                rt1d.Name = reinfSection.Name;
                rt1d.ReinforcementCrossSectionId = reinfSection.Id;
                reinfCollect.ReinforcementTypeCollection.Add(rt1d.Id, rt1d);
            }

            // Removal waits until all grouping and lookups are done, because the container lookups
            // above resolve sections by id. Refresh is called once, after every removal.
            foreach (IReinforcedSection reinfSec in onlyOnActualSecs)
            {
                reinfContainer.Remove(reinfSec.Id);
            }

            reinfContainer.Refresh();
        }

        /// <summary>
        /// Name aside, this adds evenly spaced check positions inside each executing zone of every
        /// compound check member. A new position that duplicates an existing total position is
        /// removed again.
        /// </summary>
        private static void RemoveCheckPositionFromTheZone(IStructuralModel structModel, int originalVersion)
        {
            double memberLength = 0;
            double memberPosition = 0;

            // Models of version 20 or higher are left unchanged.
            if (originalVersion > 19)
                return;

            var modelOrigin = structModel.GetModelOrigin();
            // Models with no origin, and models from the two listed generators, are left
            // unchanged.
            if (modelOrigin is not null)
            {
                if (modelOrigin.GeneratorAssemblyName == "RFEMController" || modelOrigin.GeneratorAssemblyName == "IdeaTendonPlugin")
                    return;
            }
            else
            {
                return;
            }

            bool hasConstructionStages = false;
            IContainer<IConstructionStage> stagesContainer;
            // A missing or empty construction stage container also ends the method.
            if (structModel.ContainerStorage.TryGetContainer<IConstructionStage>(out stagesContainer))
                if (stagesContainer is not null)
                    hasConstructionStages = stagesContainer.Any();

            if (!hasConstructionStages)
                return;

            var view = structModel.ContainerStorage.GetContainer<ICheckMember>().GetElements();
            foreach (ICheckMember item in view.Values)
            {
                ICompoundCheckMember1D checkMember1D = item as ICompoundCheckMember1D;
                // A check member that is not compound is skipped.
                if (checkMember1D == null)
                    continue;
                // The set is seeded with existing total positions. The duplicate test below uses
                // ComparerPos through LINQ Contains rather than the set's own equality.
                HashSet<double> totalPos = new HashSet<double>();
                foreach (ICheckPositionOnDesignMember1D poss in checkMember1D.CheckPositions.OfType<ICheckPositionOnDesignMember1D>())
                {
                    totalPos.Add(poss.TotalPosition);
                }
                // Relative zone positions are scaled by the leading design member's length.
                DesignMemberWrapper designSegment = new DesignMemberWrapper(checkMember1D.Validator.LeadingMember as IDesignMember);
                // True when the previous zone generated points. Its last point lies at this zone's
                // start, so this zone then skips its first point.
                bool readyToAppend = false;
                for (int i = 0; i < checkMember1D.Zones.Count; i++)
                {
                    CheckZoneOnDesignMember1D checkZone = checkMember1D.Zones[i] as CheckZoneOnDesignMember1D;
                    if (checkZone == null)
                    {
                        // A non-zone entry resets the chain, so the next zone starts with its own
                        // first point.
                        readyToAppend = false;
                        continue;
                    }
                    var execCheck = checkZone.ExecuteCheck;
                    if (!execCheck)
                    {
                        readyToAppend = false;
                        continue;
                    }
                    double relPos1 = checkZone.RelativePosition;
                    // The last zone runs to the member end; any other zone runs to the next zone's
                    // start.
                    double relPos2 = 1;

                    if ((i + 1) < checkMember1D.Zones.Count)
                    {
                        CheckZoneOnDesignMember1D checkZone2 = checkMember1D.Zones[i + 1] as CheckZoneOnDesignMember1D;
                        // If the next entry is not a zone, this zone adds nothing and
                        // readyToAppend keeps its value.
                        if (checkZone2 == null)
                            continue;

                        relPos2 = checkZone2.RelativePosition;
                    }

                    var numDiv = checkZone.NumberOfDivisions;
                    if (numDiv > 0)
                    {
                        // For Length 20, relPos1 0.25, relPos2 0.5 and 5 divisions: start 5, span
                        // 5, step 1. Points fall at 5, 6, 7, 8, 9 and 10, or only 6 to 10 when
                        // chained.
                        double totalPos1 = designSegment.Length * relPos1;
                        double realDiff = designSegment.Length * relPos2 - totalPos1;
                        double step = realDiff / numDiv;

                        double stepOwn = 0;
                        bool enableFirst = true;

                        if (readyToAppend)
                        {
                            stepOwn = step;
                            enableFirst = false;
                        }

                        // The 1E-10 tolerance keeps rounding in the summed steps from dropping the
                        // point at the zone end.
                        while (stepOwn.IsLesserOrEqual(realDiff, 1E-10))
                        {
                            double absPos = stepOwn + totalPos1;
                            ICheckPositionOnDesignMember1D posRel = structModel.CheckStructMemberFactory.CreateCheckPositionOnDesignMember1D();
                            // Finds the member at the absolute distance and writes the distance
                            // along that member into memberPosition through ref. memberLength and
                            // memberPosition are shared across all zones and members.
                            posRel.Member = designSegment.GetMember1D(absPos, false, !enableFirst, ref memberLength, ref memberPosition, 1E-10);
                            posRel.OnMember = true;
                            posRel.Relative = false;
                            posRel.Position = memberPosition;
                            // The position is added before its TotalPosition is read, then removed
                            // again if an equal total position already exists.
                            checkMember1D.AddCheckPosition(posRel);

                            double totPos = posRel.TotalPosition;
                            if (!totalPos.Contains(totPos, new StructuralModelVersionConverter.ComparerPos()))
                            {
                                totalPos.Add(totPos);
                            }
                            else
                            {
                                checkMember1D.RemoveCheckPosition(posRel);
                            }
                            stepOwn += step;
                            enableFirst = false;
                        }
                        // This zone made points, so a following executing zone chains onto its end
                        // point.
                        readyToAppend = true;
                    }
                    else
                    {
                        // A zone with no divisions adds nothing and breaks the chain.
                        readyToAppend = false;
                        continue;
                    }
                }
            }
        }
    }
}
