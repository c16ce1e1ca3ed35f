using System.Collections.Generic;

namespace PrideZa.Connections.PresentationLogic.Dto
{
    /// <summary>
    /// Describes how to create connection geometry from simplified definition.
    /// </summary>
    public class WizardCreateGeometry
    {
        /// <summary>
        /// Gets or sets bearing memeber of connection geometry.
        /// </summary>
        public WizardCreateMember BearingMember { get; set; }

        /// <summary>
        /// Gets or sets collection of connected members of connection geometry.
        /// </summary>
        /// <remarks>
        /// The order of connected member is important.
        /// </remarks>
        public ICollection<WizardCreateMember> ConnectedMembers { get; set; }
    }
}
