/*
 * Matches the design members of a connection to the ordered criteria of a connection topology.
 * FindDesignMember passes a candidate list through up to four filters in a fixed order, stops as
 * soon as one filter leaves nothing, and succeeds only if exactly one member survives.
 * OrderBeamsAccordingPriorities puts the given main member first, then fills each later criterion
 * with the single remaining member that matches it. Each matched member is removed, so no member
 * is used twice.
 */
using System.Collections.Generic;
using SyneLin.Connections;

namespace SyneLin.BimToConnections.Service
{
    class SegmentFinder
    {
        /// <summary>
        /// Returns false when any filter empties the list or when more than one member is left.
        /// foundDesignMember is null on every false return.
        /// </summary>
        internal static bool FindDesignMember(List<ConnectedDesignMember> designMembers, DesignMemberCriteria criteria
            , double[,] dmAnglesInMainDmLcs, out ConnectedDesignMember foundDesignMember)
        {
            foundDesignMember = null;

            // Works on a copy, so the caller's list is not touched.
            List<ConnectedDesignMember> newDesignMembers = new List<ConnectedDesignMember>(designMembers);

            newDesignMembers = FilterRequiredBeamType(criteria, newDesignMembers);
            if (newDesignMembers == null)
            {
                return false;
            }

            newDesignMembers = FilterContinuosEndedBeams(criteria, newDesignMembers);
            if (newDesignMembers == null)
            {
                return false;
            }

            newDesignMembers = FilterGlobalPolarAngleLimit(criteria, newDesignMembers);
            if (newDesignMembers == null)
            {
                return false;
            }

            // The local-angle filter runs only when an angle table is given.
            if (dmAnglesInMainDmLcs != null)
            {
                newDesignMembers = FilterLocalPolarAngleLimit(criteria, dmAnglesInMainDmLcs, newDesignMembers);
                if (newDesignMembers == null)
                {
                    return false;
                }
            }

            if (newDesignMembers.Count != 1)
            {
                return false;
            }

            foundDesignMember = newDesignMembers[0];

            return true;
        }

        /// <summary>
        /// Returns null as soon as one criterion has no unique match. The loop starts at criterion
        /// index 1, and the main member is added first without being checked against any criterion.
        /// </summary>
        internal static List<ConnectedDesignMember> OrderBeamsAccordingPriorities(ConnectionDescriptor connectionDescriptor
            , ConnectedDesignMember mainDesignMember, ConnectionTopology connectionTopology, double[,] dmAnglesInMainDmLcs)
        {
            List<ConnectedDesignMember> designMembers = new List<ConnectedDesignMember>(connectionDescriptor.DesignMembers.Count);
            designMembers.Add(mainDesignMember);
            // Remaining members are tracked with DesignMemberEqualityComparer, so Remove matches
            // by that comparer's equality.
            HashSet<ConnectedDesignMember> restDesignMemberIds = new HashSet<ConnectedDesignMember>(connectionDescriptor.DesignMembers, DesignMemberEqualityComparer.GetInstance());
            restDesignMemberIds.Remove(mainDesignMember);

            bool success = true;
            int count = connectionTopology.Criterions.Count;
            for (int i = 1; i < count; i++)
            {
                DesignMemberCriteria dmc = connectionTopology.Criterions[i];
                ConnectedDesignMember designMember;
                // A fresh list of the remaining members is built each time. Set order does not
                // matter here, because success requires exactly one match.
                success = FindDesignMember(new List<ConnectedDesignMember>(restDesignMemberIds), dmc, dmAnglesInMainDmLcs, out designMember);
                if (!success)
                {
                    return null;
                }
                designMembers.Add(designMember);
                restDesignMemberIds.Remove(designMember);
            }

            return designMembers;
        }

        /// <summary>
        /// RequiredType -1 disables the filter. Otherwise bit 1 accepts Primary members and bit 2
        /// accepts Secondary ones: 3 accepts both, 2 only Secondary. An empty result comes back as
        /// null.
        /// </summary>
        internal static List<ConnectedDesignMember> FilterRequiredBeamType(DesignMemberCriteria criteria, List<ConnectedDesignMember> originalDesignMembers)
        {
            if ((int)criteria.RequiredType != -1)
            {
                List<ConnectedDesignMember> newDesignMembers = new List<ConnectedDesignMember>();
                foreach (var designMember in originalDesignMembers)
                {
                    if ((((int)criteria.RequiredType & 1) > 0) && (designMember.MemberType == GALVENO.StructModel.Structure.Member1DType.Primary))
                    {
                        newDesignMembers.Add(designMember);
                    }
                    else if ((((int)criteria.RequiredType & 2) > 0) && (designMember.MemberType == GALVENO.StructModel.Structure.Member1DType.Secondary))
                    {
                        newDesignMembers.Add(designMember);
                    }
                }

                if (newDesignMembers.Count == 0)
                {
                    return null;
                }
                else
                {
                    return newDesignMembers;
                }
            }

            return originalDesignMembers;
        }

        /// <summary>
        /// Flag bit 1 keeps design members with more than one member, and bit 2 keeps those with
        /// exactly one. With neither bit set, the list passes through unchanged. Example: flags 2
        /// on members with counts 1, 3 and 1 keeps the first and the third.
        /// </summary>
        internal static List<ConnectedDesignMember> FilterContinuosEndedBeams(DesignMemberCriteria criteria, List<ConnectedDesignMember> originalDesignMembers)
        {
            if ((((int)criteria.Flags & 1) > 0) || (((int)criteria.Flags & 2) > 0))
            {
                List<ConnectedDesignMember> newDesignMembers = new List<ConnectedDesignMember>();
                foreach (var designMember in originalDesignMembers)
                {
                    if ((((int)criteria.Flags & 1) > 0) && (designMember.Members.Count > 1))
                    {
                        newDesignMembers.Add(designMember);
                    }
                    else if ((((int)criteria.Flags & 2) > 0) && (designMember.Members.Count == 1))
                    {
                        newDesignMembers.Add(designMember);
                    }
                }

                if (newDesignMembers.Count == 0)
                {
                    return null;
                }
                else
                {
                    return newDesignMembers;
                }
            }

            return originalDesignMembers;
        }

        /// <summary>
        /// Flag bit 4 keeps the members whose Beta lies within GlobalPolarAngleLimits; an empty
        /// result is null.
        /// </summary>
        internal static List<ConnectedDesignMember> FilterGlobalPolarAngleLimit(DesignMemberCriteria criteria, List<ConnectedDesignMember> originalDesignMembers)
        {
            if (((int)criteria.Flags & 4) > 0)
            {
                List<ConnectedDesignMember> newDesignMembers = new List<ConnectedDesignMember>();
                foreach (var designMember in originalDesignMembers)
                {
                    var member = designMember.GetMember();
                    var beta = member.Beta;

                    //CI are alpha and beta switched
                    if (DesignMemberCriteria.InWithinLimits(beta, criteria.GlobalPolarAngleLimits))
                    {
                        newDesignMembers.Add(designMember);
                    }
                }

                if (newDesignMembers.Count == 0)
                {
                    return null;
                }
                else
                {
                    return newDesignMembers;
                }
            }

            return originalDesignMembers;
        }

        /// <summary>
        /// Bit 16 checks the table's beta against LocalPolarAngleLimits, and bit 8 checks its alpha
        /// against LocalAzimuthAngleLimits. When both bits are set, a member must pass both checks.
        /// </summary>
        internal static List<ConnectedDesignMember> FilterLocalPolarAngleLimit(DesignMemberCriteria criteria, double[,] dmAnglesInMainDmLcs, List<ConnectedDesignMember> originalDesignMembers)
        {
            bool localPolarAngleLimit = ((int)criteria.Flags & 16) > 0;
            bool localAzimuthAngleLimit = ((int)criteria.Flags & 8) > 0;
            if (localPolarAngleLimit || localAzimuthAngleLimit)
            {
                List<ConnectedDesignMember> newDesignMembers = new List<ConnectedDesignMember>();
                foreach (var designMember in originalDesignMembers)
                {
                    double alphaRad;
                    double betaRad;
                    // Throws if the member's id is not in the table, so a missing row ends the
                    // search with an exception rather than a false result.
                    GetLimitAnglesForDM(designMember.DesignMemberId, dmAnglesInMainDmLcs, out alphaRad, out betaRad);
                    bool inLimit = true;
                    if (localPolarAngleLimit)
                    {
                        if (!DesignMemberCriteria.InWithinLimits(betaRad, criteria.LocalPolarAngleLimits))
                        {
                            inLimit = false;
                        }
                    }

                    if (inLimit && localAzimuthAngleLimit)
                    {
                        if (!DesignMemberCriteria.InWithinLimits(alphaRad, criteria.LocalAzimuthAngleLimits))
                        {
                            inLimit = false;
                        }
                    }

                    if (inLimit)
                    {
                        newDesignMembers.Add(designMember);
                    }
                }

                if (newDesignMembers.Count == 0)
                {
                    return null;
                }
                else
                {
                    return newDesignMembers;
                }
            }

            return originalDesignMembers;
        }

        /// <summary>
        /// Each table row holds alpha, beta and the design member id in columns 0, 1 and 2, and the
        /// id is compared after truncation to int. The row count is Length / 3, so a 4-by-3 table
        /// gives 4 rows. The first matching row is used.
        /// </summary>
        internal static bool GetLimitAnglesForDM(int dmId, double[,] dmAnglesInMainDmLcs, out double alpha, out double beta)
        {
            int length = dmAnglesInMainDmLcs.Length / 3;
            for (int i = 0; i < length; i++)
            {
                if ((int)dmAnglesInMainDmLcs[i, 2] == dmId)
                {
                    alpha = dmAnglesInMainDmLcs[i, 0];
                    beta = dmAnglesInMainDmLcs[i, 1];
                    return true;
                }
            }
            throw new System.ArgumentException("Invalid limits");
        }
    }
}
