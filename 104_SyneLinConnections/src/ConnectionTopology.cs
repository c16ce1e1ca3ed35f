using PrideZa.ConDesignProposer.Common;
using System;
using System.Collections.Generic;

namespace SyneLin.Connections
{
    /// <summary>
    /// Connection structure
    /// </summary>
    [Serializable]
    public class ConnectionTopology
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectionTopology()
        {
            // Main beam defaults to the global X axis; a topology must set another orientation
            // explicitly.
            this.Criterions = new List<DesignMemberCriteria>();
            this.MainBeamOrientation = OrientationType.GlobalX; 
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the number of design members.
        /// </summary>
        public int DesignMemberCount { get; set; }

        /// <summary>
        /// Gets or sets the support, 1- support, 2 - bearing plate 
        /// </summary>
        public int Support { get; set; }

        /// <summary>
        /// Main beam orientation in bearing, beam should be either in X, Y or Z
        /// </summary>
        public OrientationType MainBeamOrientation { get; set; }

        /// <summary>
        /// Connection criteria
        /// </summary>
        public List<DesignMemberCriteria> Criterions { get; set; }
    }
}
