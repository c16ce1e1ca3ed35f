using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure.SteelStructure
{
    using GALVENO.Geometry3D;
    using System.Collections.Generic;
    using GALVENO.Common.Exceptions;

    /// <summary>
    /// MemberConversion holds the renumbered member ids at one connection point. It starts empty
    /// rather than null.
    /// </summary>
    public class MemberMapping : ILoadAggregationGroup.IMemberMapping
    {
        public MemberMapping()
        {
            MemberConversion = new List<int>();
        }

        public List<int> MemberConversion { get; set; }
    }

    /// <summary>
    /// Groups connection points so their loads are aggregated at ReferenceConnectionId. The
    /// constructor creates empty collections, so both start non-null.
    /// </summary>
    public class LoadAggregationGroup : ILoadAggregationGroup
    {
        /// <summary>
        /// constructor
        /// </summary>
        public LoadAggregationGroup()
        {
            ConnectionPoints = new List<int>();
            MemberMappingAtPoints = new Dictionary<int, ILoadAggregationGroup.IMemberMapping>();
        }

        /// <summary>
        /// Returns connection point id that should be used as a node reference connection point.
        /// </summary>
        public int ReferenceConnectionId { get; set; }

        /// <summary>
        /// Returns connection point ids that belong into the group.
        /// </summary>
        public List<int> ConnectionPoints { get; set; }


        /// <summary>
        /// Returns member renumbering at particular connection point. Dictionary key is ConnectionId
        /// </summary>
        public IDictionary<int, ILoadAggregationGroup.IMemberMapping> MemberMappingAtPoints { get; set; }
    }

}
