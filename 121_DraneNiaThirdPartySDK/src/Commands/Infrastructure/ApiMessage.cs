/*
 * Holds the envelope that the SDK commands share: identity, timestamp, source, status, request or
 * response type, a free-text message and an audit record. A command is first built as a request
 * with a fresh Identifier. The copy constructor then mirrors it into a response that keeps the
 * request's Identifier, Timestamp and source, so the two can be matched. Only the status, message,
 * type and audit change to reflect the responder.
 */
using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using System;

namespace DraneNia.ThirdParty.SDK.Commands.Infrastructure
{
    /// <summary>
    /// Infrastructure for exchanging messages with the external API.
    /// </summary>
    public abstract class ApiMessage : IApiMessage
    {
        /// <summary>
        /// Leaves the identity fields at their defaults but still creates an Audit, because
        /// ToString dereferences Audit.
        /// </summary>
        protected ApiMessage()
        {
            this.Audit = new ApiMessageAudit(Guid.Empty);
        }

        protected ApiMessage(ApiMessageSource source, Guid sourceIdentifier)
        {
            this.Identifier = Guid.NewGuid();
            this.Timestamp = DateTime.UtcNow;
            this.Source = source;
            this.SourceIdentifier = sourceIdentifier;
            this.Status = ApiMessageStatus.Created;
            this.Type = ApiMessageType.Request;
            this.Audit = new ApiMessageAudit(sourceIdentifier);
        }

        /// <summary>
        /// The response keeps Identifier and Timestamp from the request. Status, Message and Type
        /// are replaced, and the new Audit gets its own CreatedOn time and the given identifier.
        /// </summary>
        protected ApiMessage(IApiMessage original, Guid auditIdentifier, ApiMessageStatus status, string message)
        {
            this.Identifier = original.Identifier;
            this.Timestamp = original.Timestamp;
            this.SourceIdentifier = original.SourceIdentifier;
            this.Source = original.Source;
            this.Status = status;
            this.Message = message;
            this.Type = ApiMessageType.Response;
            this.Audit = new ApiMessageAudit(auditIdentifier);
        }

        [JsonProperty]
        public Guid Identifier { get; internal set; }

        [JsonProperty]
        public DateTime Timestamp { get; internal set; }

        [JsonProperty]
        public Guid SourceIdentifier { get; internal set; }

        [JsonProperty]
        public ApiMessageSource Source { get; internal set; }

        [JsonProperty]
        public ApiMessageStatus Status { get; internal set; }

        [JsonProperty]
        public ApiMessageType Type { get; internal set; }

        [JsonProperty]
        public string Message { get; set; }

        [JsonProperty]
        public ApiMessageAudit Audit { get; set; }

        public override string ToString()
        {
            return $"[{nameof(ApiMessage)}] {this.Status} {this.GetType().Name} {this.Type} from {this.SourceIdentifier} on {this.Timestamp} with id '{this.Identifier}' (by '{this.Audit.CreatedBy}' on {this.Audit.CreatedOn})";
        }
    }
}
