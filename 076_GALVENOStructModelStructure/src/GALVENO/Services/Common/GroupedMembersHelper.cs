/*
 * Builds chains of 1D members that join where one member's start or end point coincides with
 * another's. The constructor makes one candidate group per input member by walking outward from
 * both of its ends. It then flags duplicate groups through Remove instead of deleting them, so
 * Count and GroupedMembers still include flagged groups. AddSupport marks the first group that
 * holds a given member and is neither flagged nor already supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.Services.Common
{
    [SyneLin.BriviDex.BriviDexIgnoreClass]
    public class GroupedMembersHelper
    {
        /// <summary>
        /// FindConnectedMember searches this list in its own order, so the first touching member
        /// wins at a junction.
        /// </summary>
        IList<GALVENO.StructModel.Structure.IMember1D> members = null;
        IList<GALVENO.StructModel.Structure.GroupedMembers1D> groupedMembers = null;

        public GroupedMembersHelper(IList<GALVENO.StructModel.Structure.IMember1D> members)
        {
            this.members = members;
            this.CreateGroupedMembers();
            this.RemoveSameGroupedMembers();
        }

        void CreateGroupedMembers()
        {
            groupedMembers = new List<GALVENO.StructModel.Structure.GroupedMembers1D>();
            foreach (GALVENO.StructModel.Structure.IMember1D member in this.members)
            {
                GALVENO.StructModel.Structure.IMember1D beginMember = member;
                GALVENO.StructModel.Structure.IMember1D endMember = member;

                IList<GALVENO.StructModel.Structure.IMember1D> tempMembers = new List<GALVENO.StructModel.Structure.IMember1D>() { member };

                //beginning of member
                while (true)
                {
                    // Walks outward from the start point until no other member touches it or the
                    // walk reaches a member already in the chain.
                    beginMember = FindConnectedMember(beginMember, beginMember.Geometry.Segments.FirstOrDefault().StartPoint);
                    if (beginMember == null || tempMembers.Contains(beginMember))
                        break;

                    tempMembers.Add(beginMember);
                }

                //end of member
                while (true)
                {
                    // Each step continues from the found member's last segment end, whichever of
                    // its ends touched the previous point.
                    endMember = FindConnectedMember(endMember, endMember.Geometry.Segments.LastOrDefault().EndPoint);
                    if (endMember == null || tempMembers.Contains(endMember))
                        break;

                    tempMembers.Add(endMember);
                }

                // One group is added per input member, so a chain A–B–C can yield three groups
                // with the same members in different orders.
                this.groupedMembers.Add(new GALVENO.StructModel.Structure.GroupedMembers1D(tempMembers));
            }
        }

        void RemoveSameGroupedMembers()
        {
            for (int i = 0; i < groupedMembers.Count; i++)
            {
                IList<GALVENO.StructModel.Structure.IMember1D> tempMbers = groupedMembers[i].Members;

                if (groupedMembers[i].Remove == false)
                {
                    for (int j = i + 1; j < groupedMembers.Count; j++)
                    {
                        IList<GALVENO.StructModel.Structure.IMember1D> currentMembers = groupedMembers[j].Members;
                        // Group j is flagged when all its members appear in the earlier unflagged
                        // group i. For example, i = {A,B,C} flags j = {C,B}, but a smaller earlier
                        // group is never flagged by a larger later one.
                        if (!groupedMembers[j].Remove && CompareTwoList(tempMbers, currentMembers))
                            groupedMembers[j].Remove = true;

                    }
                }
            }
        }

        GALVENO.StructModel.Structure.IMember1D FindConnectedMember(GALVENO.StructModel.Structure.IMember1D member, GALVENO.Geometry3D.IPoint3D point)
        {
            return members.FirstOrDefault(x =>
            {
                if (x == member)
                    return false;

                GALVENO.Geometry3D.ISegment3D segF = x.Geometry.Segments.FirstOrDefault();
                GALVENO.Geometry3D.ISegment3D segL = x.Geometry.Segments.LastOrDefault();

                // A member matches only if all three coordinates are equal by IsEqual to its first
                // segment's start or its last segment's end.
                return ((point.X.IsEqual(segF.StartPoint.X) && point.Y.IsEqual(segF.StartPoint.Y) && point.Z.IsEqual(segF.StartPoint.Z))
                    || (point.X.IsEqual(segL.EndPoint.X) && point.Y.IsEqual(segL.EndPoint.Y) && point.Z.IsEqual(segL.EndPoint.Z)));
            });
        }

        bool CompareTwoList(IList<GALVENO.StructModel.Structure.IMember1D> first, IList<GALVENO.StructModel.Structure.IMember1D> second)
        {
            // True when second is a subset of first, ignoring order and duplicates; an empty
            // second list always matches.
            return second.Except(first).Count() == 0;
        }

        public int Count
        {
            get
            {
                return this.groupedMembers.Count;
            }
        }
        public IList<GALVENO.StructModel.Structure.GroupedMembers1D> GroupedMembers
        {
            get
            {
                return this.groupedMembers;
            }
        }

        public bool AddSupport(GALVENO.StructModel.Structure.IMember1D member1D)
        {
            foreach (GALVENO.StructModel.Structure.GroupedMembers1D member in this.groupedMembers)
            {
                if (member.Members.Contains(member1D))
                {
                    // Flagged or supported groups are skipped and the search continues, so
                    // repeated calls with one member mark further groups that contain it.
                    if (member.Remove == false && member.IsSupportSet == false)
                    {
                        member.IsSupportSet = true;
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
