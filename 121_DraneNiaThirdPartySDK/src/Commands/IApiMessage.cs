using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{
    /// <summary>
    /// A message exchanged with Tortetra Engineer: a request sent by one side and the same message
    /// sent back as the response.
    /// </summary>
    public interface IApiMessage
    {
        Guid Identifier { get; }

        DateTime Timestamp { get; }

        Guid SourceIdentifier { get; }

        ApiMessageSource Source { get; }

        ApiMessageStatus Status { get; }

        ApiMessageType Type { get; }

        string Message { get; }

        ApiMessageAudit Audit { get; }
    }
}
