/*
 * Converts the check data of a beam-based check object into a compound check member laid along a
 * design member. Attributes are copied first. Then the reinforced section at each check position
 * is matched to the element cross-section there and equivalent sections are grouped. When the
 * target has no zones, default zones are built, reinforcement types are assigned to them, and a
 * zone is split wherever the type changes. Leftover sections get new reinforcement types, check
 * positions are re-mapped onto the leading design member, and sections merged into an equivalent
 * one are removed from the container. A second helper reads the model's generator record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using GALVENO.Common.CheckMember;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure.CheckMember;
using GALVENO.Prestress.TendonDesignerProject;
using static GALVENO.Extension;

namespace StructuralModelTools
{

  public partial class StructuralModelVersionConverter
  {
    /// <summary>
    /// Performs data conversion from CheckSectionBeam to DesignMemberWithCheckPositions
    /// </summary>
    /// <param name="structuralModel">Structural model which contains data to be converted</param>
    /// <param name="from">instance of CheckSectionBeam from which data are taken</param>
    /// <param name="to">instance of DesignMemberWithCheckPositions to which data will be converted</param>
    /// <param name="dm">Design member of conversion</param>
    /// <param name="fullConversion">true if the target contained no zones before the conversion</param>
    /// <param name="notConvertedRF">List containing names of Reinforced sections the conversion of which wasn't successful</param>
    /// <returns>true if the process of data conversion was successful</returns>
    private static bool ChB2ChMDataConversion(IStructuralModel structuralModel, ICheckDesignBeam from,
      ICompoundCheckMember1D to, IDesignMember dm, out bool fullConversion, out List<string> notConvertedRF)
    {
      // Both out values are set before the null check, so a caller that gets false still sees
      // fullConversion false and an empty, non-null list.
      fullConversion = false;
      notConvertedRF = new List<string>();
      if (to == null || from == null)
      {
        return false;
      }
      // Both containers are fetched once; the reinforced-section container is also the one that
      // loses merged duplicates at the end.
      IContainer<IReinforcedSection> containerReinforcedSection = structuralModel.ContainerStorage.GetContainer<IReinforcedSection>();
      IContainer<ICrossSection> containerCrossSection = structuralModel.ContainerStorage.GetContainer<ICrossSection>();

      // The mapper turns distances measured along the source beam into positions on the leading
      // design member; it is used both to place sections in zones and to place check positions.
      DesignMemberCheckMemberMapper designMemberCheckMemberMapper = DesignMemberCheckMemberMapper.CreateDesignMemberCheckMemberMapper(structuralModel, dm, to);

      // Holds section instances found equivalent to an already collected section, and tapered
      // leftovers that already have a matching type; all are removed from the container at the
      // end.
      List<IReinforcedSection> createdReinforcedSections = new List<IReinforcedSection>();
      // Each entry pairs one representative section with every total position where it or an
      // equivalent section occurs.
      List<Tuple<IReinforcedSection, List<double>>> allReinforcedSections = new List<Tuple<IReinforcedSection, List<double>>>();
      // Maps a total position to its representative section; if two check positions share a
      // position, the first one seen wins.
      Dictionary<double, IReinforcedSection> positionReinforcedSections = new Dictionary<double, IReinforcedSection>();

      // Computed before any zones are created: true means the target had no zones, so same-typed
      // target attributes are replaced; otherwise the target keeps its own and the source one is
      // dropped.
      fullConversion = !to.Zones.Any();
      foreach (object attribute in from.MyAttributes)
      {
        // Reinforcement attributes are not copied; reinforcement travels through the sections and
        // reinforcement types handled below.
        if (attribute is StructuralReinforcementAttribute)
          continue;

        bool attributeIsUndeleteable = false;
        // Only the first target attribute of the same runtime type is considered; the loop breaks
        // right after removing it or marking it as kept.
        foreach (object toAttribute in to.MyAttributes)
        {
          if (toAttribute.GetType() == attribute.GetType())
          {
            if (fullConversion)
            {
              to.RemoveAttribute(toAttribute);
              break;
            }
            else
            {
              attributeIsUndeleteable = true;
              break;
            }
          }
        }
        if (attributeIsUndeleteable == false)
          to.AddAttribute(attribute);
      }

      if (from.CheckPositions.Any())
      {
        foreach (var checkDesignBeamPosition in from.CheckPositions.OfType<ICheckDesignBeamPosition>())
        {
          // The section is resolved through the container by Id, so the stored instance is
          // modified rather than the reference held by the attribute.
          IStructuralReinforcementAttribute positionReinfAttr = ((IMemberAttributes)checkDesignBeamPosition).GetAttribute<StructuralReinforcementAttribute>();
          IReinforcedSection reinfSect = null;
          if (positionReinfAttr != null && positionReinfAttr.ReinforcedSection != null)
            containerReinforcedSection.GetElements().TryGetValue(positionReinfAttr.ReinforcedSection.Id, out reinfSect);

          if (reinfSect != null && reinfSect.CrossSection != null)
          {
            bool setCrossSection = false;
            // The cross-section is reassigned when its Id is negative or absent from the
            // cross-section container, i.e. it does not point to a stored cross-section.
            if (reinfSect.CrossSection.Id < 0)
              setCrossSection = true;
            else if (!containerCrossSection.GetElements().ContainsKey(reinfSect.CrossSection.Id))
              setCrossSection = true;

            double d_x = 0, d_y = 0;
            // d_x receives the distance along the found member and is used next to locate the
            // geometric segment at that point.
            IMember1D dMember1D = designMemberCheckMemberMapper.DesignMember.GetMember1D(checkDesignBeamPosition.Position.TotalPosition, false, true, ref d_x, ref d_y);
            if (dMember1D != null)
            {
              double localPosition = 0;
              int geomSegmentIndex = 0;
              // A negative segment index means the point lies on no segment; the position is then
              // skipped entirely and no section is recorded for it.
              GeomOperation.GetSegmentAtPosition(dMember1D.Geometry, d_x, ref localPosition, ref geomSegmentIndex);
              if (geomSegmentIndex < 0)
                continue;
              IElement1D element = dMember1D.Elements1D[geomSegmentIndex];
              // A tapered element needs a tapered section and a prismatic element a non-tapered
              // one; a mismatch records the section name in notConvertedRF and skips the position.
              // When dMember1D is null this check is not made.
              if (element is ITaperedElement)
              {
                if (reinfSect is ITaperedReinfSection)
                {
                  if (setCrossSection)
                  {
                    reinfSect.CrossSection = element.CrossSectionBegin;
                    ((ITaperedReinfSection)reinfSect).InterpolationCss = element.CrossSectionEnd;
                    // The begin cross-section becomes the section's cross-section and the end one
                    // its interpolation cross-section; the change call then updates the section's
                    // data.
                    reinfSect.OnChangeCrossSectionData(null, null, true, true);
                  }
                }
                else
                {
                  notConvertedRF.Add(reinfSect.Name);
                  continue;
                }
              }
              else
              {
                if (reinfSect is ITaperedReinfSection)
                {
                  notConvertedRF.Add(reinfSect.Name);
                  continue;
                }
                else
                {
                  if (setCrossSection)
                  {
                    reinfSect.CrossSection = element.CrossSectionBegin;
                    reinfSect.OnChangeCrossSectionData(null, null, true, true);
                  }
                }
              }
            }

            bool found = false;
            IReinforcedSection reinfSectFound = null;
            foreach (var reinfSectionWithPosition in allReinforcedSections)
            {
              // Equivalence is decided by Compare with straight bars. Example: equal sections at
              // 2.0 and 5.0 give one entry with positions [2.0, 5.0], and the instance found at
              // 5.0 is queued for deletion.
              if (reinfSectionWithPosition.Item1.Compare(reinfSect, BarType.StraightBar))
              {
                reinfSectFound = reinfSectionWithPosition.Item1;
                reinfSectionWithPosition.Item2.Add(checkDesignBeamPosition.Position.TotalPosition);
                found = true;
                createdReinforcedSections.Add(reinfSect);
                break;
              }
            }

            if (!found)
            {
              reinfSectFound = reinfSect;
              // A new representative has all its reinforcement deleted before it is stored with
              // its first position.
              reinfSectFound.DeleteAllReinforcement();
              List<double> positions = new List<double>() { checkDesignBeamPosition.Position.TotalPosition };
              allReinforcedSections.Add(new Tuple<IReinforcedSection, List<double>>(reinfSect, positions));
            }

            // A position already mapped keeps its first section.
            if (!positionReinforcedSections.ContainsKey(checkDesignBeamPosition.Position.TotalPosition))
              positionReinforcedSections.Add(checkDesignBeamPosition.Position.TotalPosition, reinfSectFound);
          }
        }
      }

      // Zones are built only when the target still has none and the source has check positions;
      // otherwise sections are handled only by the leftover loop below.
      if (!to.Zones.Any() && from.CheckPositions.Any())
      {
        // The loop that follows dereferences the reinforcement type collection attribute directly,
        // so it must exist once default zones are created.
        CreateDefaultZones(structuralModel, dm, to, designMemberCheckMemberMapper.LeadingDesignMember.Length);

        IReinfTypeCollectionAttribute reinfTypeCollection = ((IMemberAttributes)to).GetAttribute<IReinfTypeCollectionAttribute>();
        List<IReinforcedSection> usedReinforcedSections = new List<IReinforcedSection>();
        int id = 1;
        // Each existing type is linked to a collected section: equal cross-section Ids match a
        // non-tapered section with that cross-section; different Ids match a tapered section with
        // begin cssId and interpolation cssId2. Unmatched types are renamed RTx1, RTx2 and so on
        // in visiting order.
        foreach (var rt in reinfTypeCollection.ReinforcementTypeCollection)
        {
          int cssId = ((IReinforcementType1D)rt.Value).CrossSectionId;
          int cssId2 = ((IReinforcementType1D)rt.Value).CrossSectionId2;

          bool found = false;
          if (cssId == cssId2)
          {
            foreach (var reinfSectionWithPosition in allReinforcedSections)
            {
              if (!(reinfSectionWithPosition.Item1 is ITaperedReinfSection) && reinfSectionWithPosition.Item1.CrossSection.Id == cssId)
              {
                rt.Value.ReinforcementCrossSectionId = reinfSectionWithPosition.Item1.Id;
                rt.Value.Name = reinfSectionWithPosition.Item1.Name;
                rt.Value.Modify();
                found = true;
                usedReinforcedSections.Add(reinfSectionWithPosition.Item1);
                break;
              }
            }
            if (!found)
            {
              rt.Value.Name = $"RTx{id++}";
              rt.Value.Modify();
            }
          }
          else
          {
            foreach (var reinfSectionWithPosition in allReinforcedSections)
            {
              if (reinfSectionWithPosition.Item1 is ITaperedReinfSection &&
                  reinfSectionWithPosition.Item1.CrossSection.Id == cssId &&
                  ((ITaperedReinfSection)reinfSectionWithPosition.Item1).InterpolationCss.Id == cssId2)
              {
                rt.Value.ReinforcementCrossSectionId = reinfSectionWithPosition.Item1.Id;
                rt.Value.Name = reinfSectionWithPosition.Item1.Name;
                rt.Value.Modify();
                found = true;
                usedReinforcedSections.Add(reinfSectionWithPosition.Item1);
                break;
              }
            }
            if (!found)
            {
              rt.Value.Name = $"RTx{id++}";
              rt.Value.Modify();
            }
          }
        }

        List<AssignSectionToZone> assignSectionToZoneList = new List<AssignSectionToZone>();

        // Builds one interval per zone, from its start to the next zone's start, with the last
        // ending at the member length. Example: length 10, zones at 0 and 0.4 give zone 0 [0, 4]
        // and zone 1 [4, 10]; a single zone gives [start, length].
        double beginOfZone = 0;
        double endOfZone = designMemberCheckMemberMapper.LeadingDesignMember.Length;
        for (int i = 0; i < to.Zones.Count; i++)
        {
          CheckZoneOnDesignMember1D czd = (CheckZoneOnDesignMember1D)to.Zones[i];
          if (i == 0)
            beginOfZone = czd.RelativePosition * designMemberCheckMemberMapper.LeadingDesignMember.Length;
          else
            endOfZone = czd.RelativePosition * designMemberCheckMemberMapper.LeadingDesignMember.Length;

          if (i > 0)
          {
            assignSectionToZoneList.Add(new AssignSectionToZone(to.Zones[i - 1], beginOfZone, endOfZone));
            beginOfZone = endOfZone;
          }
          if (i == to.Zones.Count - 1)
          {
            endOfZone = designMemberCheckMemberMapper.LeadingDesignMember.Length;
            assignSectionToZoneList.Add(new AssignSectionToZone(to.Zones[i], beginOfZone, endOfZone));
          }
        }

        // Sections are visited in ascending position and each goes into the first interval
        // containing its mapped position within 1e-10, so a boundary position joins the earlier
        // zone. A position outside every interval is not placed.
        foreach (var sectionPosition in positionReinforcedSections.OrderBy(it => it.Key))
        {
          double positionOfSection = sectionPosition.Key;
          double relativePositionOfSection = designMemberCheckMemberMapper.LeaderPosition(positionOfSection, true, false);
          foreach (var assignSectionToZone in assignSectionToZoneList)
          {
            if (assignSectionToZone.Begin.IsLesserOrEqual(relativePositionOfSection, 1e-10) && assignSectionToZone.End.IsGreaterOrEqual(relativePositionOfSection, 1e-10))
            {
              ((ICollection<KeyValuePair<double, IReinforcedSection>>)assignSectionToZone.Sections).Add(sectionPosition);
              break;
            }
          }
        }


        // Read again and created if missing, so new types below always have a collection to go
        // into.
        IReinfTypeCollectionAttribute reinfTypeCollectionDesignMember = ((IMemberAttributes)to).GetAttribute<IReinfTypeCollectionAttribute>();
        if (reinfTypeCollectionDesignMember == null)
        {
          reinfTypeCollectionDesignMember = new ReinfTypeCollectionAttribute();
          ((IMemberAttributes)to).AddAttribute(reinfTypeCollectionDesignMember);
        }

        // Tracks the index in to.Zones of the current zone; it is bumped again after each
        // insertion so later splits are inserted after the right zone.
        int indexzone = -1;
        foreach (var assignSectionToZone in assignSectionToZoneList)
        {
          indexzone++;
          if (!assignSectionToZone.Sections.Any())
            continue;

          ICheckZone leadingMemberCheckZone = assignSectionToZone.Zone;
          double begin = assignSectionToZone.Begin;
          int positionIdx = -1;

          foreach (var positionReinfSection in assignSectionToZone.Sections)
          {
            positionIdx++;
            IReinforcedSection reinfSection = positionReinfSection.Value;
            IReinforcementType reinforcementType = null;
            // An existing type is reused when it references this section's Id. Otherwise a new one
            // gets Id = largest key + 1 (1 when empty), the section's cross-section Ids
            // (interpolation as the second one for tapered sections) and the section's name.
            foreach (var rt in reinfTypeCollectionDesignMember.ReinforcementTypeCollection)
            {
              if (rt.Value.ReinforcementCrossSectionId == reinfSection.Id)
              {
                reinforcementType = rt.Value;
                break;
              }
            }
            // Every section placed in a zone is marked used, which keeps it out of the leftover
            // loop.
            usedReinforcedSections.Add(reinfSection);
            if (reinforcementType == null)
            {
              int maxRtId = 0;
              if (reinfTypeCollectionDesignMember.ReinforcementTypeCollection.Any())
                maxRtId = reinfTypeCollectionDesignMember.ReinforcementTypeCollection.Max(rt => rt.Key);
              reinforcementType = (IReinforcementType1D)structuralModel.CheckStructMemberFactory.CreateReinforcementType1D();
              ((IReinforcementType1D)reinforcementType).CrossSectionId = ((IModelItem)reinfSection.CrossSection).Id;
              if (reinfSection is ITaperedReinfSection)
              {
                ((IReinforcementType1D)reinforcementType).CrossSectionId2 = ((IModelItem)((ITaperedReinfSection)reinfSection).InterpolationCss).Id;
              }
              else
              {
                ((IReinforcementType1D)reinforcementType).CrossSectionId2 = ((IModelItem)reinfSection.CrossSection).Id;
              }
              ((IModelItem)reinforcementType).Id = ++maxRtId;
              ((IModelItem)reinforcementType).Name = ((IModelItem)reinfSection).Name;
              reinforcementType.ReinforcementCrossSectionId = ((IModelItem)reinfSection).Id;
              reinfTypeCollectionDesignMember.ReinforcementTypeCollection.Add(((IModelItem)reinforcementType).Id, reinforcementType);
            }
            else
            {
              // modify name of reinforcement
              ((IModelItem)reinforcementType).Name = ((IModelItem)reinfSection).Name;
            }


            // The first position is set to the zone, other positions with a different reinforcement type get a new zone.
            if (positionIdx == 0)
            {
              // The first section of a zone sets that zone's type, creating the reinforcement
              // attribute if the zone has none.
              IStructuralReinforcementAttribute zoneReinfAttr = ((IMemberAttributes)leadingMemberCheckZone).GetAttribute<StructuralReinforcementAttribute>();
              if (zoneReinfAttr == null)
              {
                zoneReinfAttr = new StructuralReinforcementAttribute();
                ((IMemberAttributes)leadingMemberCheckZone).AddAttribute(zoneReinfAttr);
              }

              zoneReinfAttr.ReinforcementType = reinforcementType;

            }
            else
            {
              IStructuralReinforcementAttribute zoneReinfAttr = ((IMemberAttributes)leadingMemberCheckZone).GetAttribute<StructuralReinforcementAttribute>();
              // A later section whose type differs from the current zone's starts a new zone;
              // equal types share the zone.
              if (zoneReinfAttr.ReinforcementType != reinforcementType)
              {
                // insert new zone
                double splite = (positionReinfSection.Key - begin) / 2 + begin;
                // The new boundary lies midway between the previous section position and this one.
                // Example: begin 2, key 6 gives a split at 4, stored as 4 / length. Check settings
                // are copied from the current zone, and the new zone becomes current for the next
                // comparisons.
                CheckZoneOnDesignMember1D newZone = new CheckZoneOnDesignMember1D();
                newZone.ExecuteCheck = ((CheckZoneOnDesignMember1D)leadingMemberCheckZone).ExecuteCheck;
                newZone.ReferencePointId = ((CheckZoneOnDesignMember1D)leadingMemberCheckZone).ReferencePointId;
                newZone.NumberOfDivisions = ((CheckZoneOnDesignMember1D)leadingMemberCheckZone).NumberOfDivisions;
                newZone.CheckSectionPosition = ((CheckZoneOnDesignMember1D)leadingMemberCheckZone).CheckSectionPosition;
                newZone.RelativePosition = splite / designMemberCheckMemberMapper.LeadingDesignMember.Length;
                to.Zones.Insert(indexzone + 1, newZone);
                leadingMemberCheckZone = newZone;
                indexzone++;

                zoneReinfAttr = new StructuralReinforcementAttribute();
                ((IMemberAttributes)leadingMemberCheckZone).AddAttribute(zoneReinfAttr);
                zoneReinfAttr.ReinforcementType = reinforcementType;
              }
            }

            // begin advances to every section position, split or not, so each split uses the gap
            // to the immediately preceding section.
            begin = positionReinfSection.Key;
          }
        }

        // Placed sections are dropped from the list, leaving only sections that got no zone.
        foreach (var userSection in usedReinforcedSections)
        {
          Tuple<IReinforcedSection, List<double>> sectionOnPosition = allReinforcedSections.FirstOrDefault(it => it.Item1 == userSection);
          if (sectionOnPosition != null)
            allReinforcedSections.Remove(sectionOnPosition);
        }
      }

      // all other reinforced sections are connected to new reinforcement type, but positions in the zones aren't defined
      IReinfTypeCollectionAttribute reinfTypeCollectionCheckMember = ((IMemberAttributes)to).GetAttribute<IReinfTypeCollectionAttribute>();

      // For each leftover, only types whose referenced section is tapered are compared, so a
      // non-tapered leftover always gets a new type. A tapered leftover matching such a type is
      // queued for deletion instead.
      foreach (var reinfSectionWithPosition in allReinforcedSections)
      {
        IReinforcedSection reinfSection = reinfSectionWithPosition.Item1;
        bool reinfSectionIsTapered = reinfSection is ITaperedReinfSection;
        bool exists = false;

        foreach (var rt in reinfTypeCollectionCheckMember.ReinforcementTypeCollection)
        {
          IReinforcedSection reinfSect2;
          containerReinforcedSection.GetElements().TryGetValue(rt.Value.ReinforcementCrossSectionId, out reinfSect2);

          if (reinfSect2 != null && reinfSect2 is ITaperedReinfSection)
          {
            if (reinfSectionIsTapered == true && reinfSection.Compare(reinfSect2, BarType.StraightBar))
            {
              exists = true;
              break;
            }
          }
        }

        if (exists)
        {
          createdReinforcedSections.Add(reinfSection);
          continue;
        }

        int id = 1;
        // Here the new Id comes from the largest item Id, not the largest key. Example: types with
        // Ids 1 and 3 give 4.
        if (reinfTypeCollectionCheckMember.ReinforcementTypeCollection.Any())
          id = reinfTypeCollectionCheckMember.ReinforcementTypeCollection.Max(rt => ((IModelItem)rt.Value).Id) + 1;
        IReinforcementType1D rt1 = (IReinforcementType1D)structuralModel.CheckStructMemberFactory.CreateReinforcementType1D();
        rt1.CrossSectionId = ((IModelItem)reinfSection.CrossSection).Id;

        if (reinfSectionIsTapered)
        {
          rt1.CrossSectionId2 = ((IModelItem)((ITaperedReinfSection)reinfSection).InterpolationCss).Id;
        }
        else
        {
          rt1.CrossSectionId2 = ((IModelItem)reinfSection.CrossSection).Id;
        }
        ((IModelItem)rt1).Id = id;
        ((IModelItem)rt1).Name = ((IModelItem)reinfSection).Name;
        ((IReinforcementType)rt1).ReinforcementCrossSectionId = ((IModelItem)reinfSection).Id;
        reinfTypeCollectionCheckMember.ReinforcementTypeCollection.Add(((IModelItem)rt1).Id, rt1);
      }

      foreach (var cpDB in from.CheckPositions.OfType<ICheckDesignBeamPosition>())
      {
        ICheckDesignBeamPosition cp = cpDB;
        ISlicePosition slicePos = cp.Position;
        double posXB = slicePos.TotalPosition;

        // When the design member and the position's beam start at different members, an offset is
        // built. If the beam's first member lies inside the design member, the lengths of the
        // members before it are added; example: members of length 3 and 4 with the beam starting
        // at the second give +3, so 1.5 becomes 4.5. Otherwise the lengths of beam members before
        // the design member's first are subtracted.
        IModelItem dmFromCGIMember = dm.Members[0];
        IMember1D dbBeginMember = slicePos.DesignBeam.Members[0];

        double lengthChange = 0;

        if (dmFromCGIMember != dbBeginMember)
        {
          bool found = false;
          foreach (IModelItem m in dm.Members)
          {
            if (m == dbBeginMember)
            {
              found = true;
              break;
            }
            lengthChange += GeomOperation.GetLength((m as IMember1D).Geometry);
          }
          if (found == false)
          {
            lengthChange = 0;
            foreach (IMember1D m in slicePos.DesignBeam.Members)
            {
              if (m == dmFromCGIMember)
              {
                found = true;
                break;
              }
              lengthChange -= GeomOperation.GetLength(m.Geometry);
            }
          }
        }

        posXB += lengthChange;

        // Positions within 1e-05 of an existing target check position are not added again.
        double positionOnDesignMember1D = designMemberCheckMemberMapper.LeaderPosition(posXB, true, false);
        bool alreadyExist = false;


        foreach (ICheckPositionOnDesignMember1D checkPosition in to.CheckPositions.OfType<ICheckPositionOnDesignMember1D>())
        {
          if (checkPosition.TotalPosition.IsEqual(positionOnDesignMember1D, 1e-05))
          {
            alreadyExist = true;
            break;
          }
        }
        if (alreadyExist == false)
        {
          // The new position is attached to the target first, then its member and position values
          // are filled in.
          ICheckPositionOnDesignMember1D newPos = structuralModel.CheckStructMemberFactory.CreateCheckPositionOnDesignMember1D();
          ((ICheckMember<ICheckPosition>)to).AddCheckPosition(newPos);
          // Assign the position
          if (slicePos.OnMember == true)
          {
            double absLocalPos = 0, relLocalPos = 0;
            // The member and the two local distances come from the member found at the mapped
            // position; the source's Relative flag decides which of the two distances is stored.
            newPos.Member = designMemberCheckMemberMapper.LeadingDesignMember.GetMember1D(positionOnDesignMember1D, false, true, ref absLocalPos, ref relLocalPos);
            newPos.OnMember = true;
            newPos.Relative = slicePos.Relative;
            if (slicePos.Relative)
            {
              newPos.Position = absLocalPos;
            }
            else
            {
              newPos.Position = relLocalPos;
            }
          }
          else
          {
            newPos.Member = null;
            newPos.OnMember = slicePos.OnMember;
            newPos.Relative = slicePos.Relative;
            if (slicePos.Relative)
            {
              // Off-member relative positions are divided by the leading length. Example: 4.5 on
              // length 9 gives 0.5; otherwise the mapped distance is kept.
              newPos.Position = positionOnDesignMember1D / designMemberCheckMemberMapper.LeadingDesignMember.Length;
            }
            else
            {
              newPos.Position = positionOnDesignMember1D;
            }
          }
        }
      }

      foreach (IReinforcedSection rf in createdReinforcedSections)
      {
        // Removal is by Id, and the container is refreshed once after all removals.
        containerReinforcedSection.Remove(rf.Id);
      }
      containerReinforcedSection.Refresh();

      return true;
    }

    /// <summary>Returns true if the model was generated by the WSBeam application.</summary>
    /// <param name="structModel">The structure of the model.</param>
    private static bool IsWsBeam(IStructuralModel structModel)
    {
      // Returns true only when the named "ModelGenerator" entry is a model origin whose generator
      // data is of the WS type and whose application name, lowercased invariantly, equals the
      // fixed name. A missing entry or any other type yields false.
      var container = structModel.ContainerStorage.NamedInstanceMap;

      object generatorObj = null;
      container.TryGetValue("ModelGenerator", out generatorObj);
      IStructuralModelOrigin origin = generatorObj as IStructuralModelOrigin;
      if (origin != null)
      {
        WSStructModelGeneratorData generatorData = origin.GeneratorData as WSStructModelGeneratorData;
        if (generatorData != null && generatorData.AppWSName.ToLowerInvariant() == "wsbeam")
        {
          return true;
        }
      }
      return false;
    }
  }
}
