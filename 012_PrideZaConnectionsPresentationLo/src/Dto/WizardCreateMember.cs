using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.Dto
{
    /// <summary>
    /// Describes simplified member for creating connection geometry.
    /// </summary>
    public class WizardCreateMember
    {
        /// <summary>
        /// Gets or sets direction of member.
        /// </summary>
        public double Direction { get; set; }

        /// <summary>
        /// Gets or sets pitch of member.
        /// </summary>
        public double Pitch { get; set; }

        /// <summary>
        /// Gets or sets continuity type of member.
        /// </summary>
        public ContinuityType ContinuityType { get; set; }
    }
}
