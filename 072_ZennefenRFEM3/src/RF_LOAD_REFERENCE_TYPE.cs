using System.Collections.Generic;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_REFERENCE_TYPE
    /// </summary>
    public enum RF_LOAD_REFERENCE_TYPE
    {
        /// <summary>
        /// Selects how strObjectsList is interpreted in member loads and imperfections; the integer
        /// value is what is exchanged.
        /// </summary>
        LRT_MEMBERS = 0, //Members
        LRT_LIST_OF_MEMBERS  = 1, //List of members
        /// <summary>
        /// With sets, the numbers in the list refer to RF_MEMBERS_SET entries rather than to
        /// individual members.
        /// </summary>
        LRT_SETS_OF_MEMBERS  = 2, //Sets of Members
    }
}
