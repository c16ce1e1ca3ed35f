using System;

namespace DraneNia.ThirdParty.SDK.Commands.Infrastructure
{
    /// <summary>
    /// Defines the audit trail for an <see cref="IApiMessage"/>
    /// </summary>
    public sealed class ApiMessageAudit
    {
        /// <summary>
        /// CreatedOn is the UTC time of construction, not the time of the message itself.
        /// </summary>
        public ApiMessageAudit(Guid createdBy)
        {
            this.CreatedBy = createdBy;
            this.CreatedOn = DateTime.UtcNow;
        }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

    }
}
