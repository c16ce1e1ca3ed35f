/*
 * Compares ConnectedDesignMember objects by design member id only, so two groupings of the same
 * member count as equal in hash-based collections. The hash is the id itself, which matches
 * Equals, and GetInstance hands out one shared instance.
 */
using GALVENO.DataModel;
using System.Collections.Generic;

namespace SyneLin.BimToConnections.Service
{
    class DesignMemberEqualityComparer : IEqualityComparer<ConnectedDesignMember>
    {
        private static readonly DesignMemberEqualityComparer _instance = new DesignMemberEqualityComparer();

        public static DesignMemberEqualityComparer GetInstance()
        {
            return _instance;
        }

        public bool Equals(ConnectedDesignMember dm1, ConnectedDesignMember dm2)
        {
            if (dm1.DesignMemberId == dm2.DesignMemberId)
            {
                return true;
            }
            
            return false;
        }

        public int GetHashCode(ConnectedDesignMember dm)
        {
            return dm.DesignMemberId;
        }

    }
}
