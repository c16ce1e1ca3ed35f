/*
 * Records that name a command and, optionally, its payload and response types; the generic forms
 * take these types from their type arguments.
 */
#nullable enable

namespace PrideZa.PropertyGrid.Commands
{
    using System;

    public record Command(string Name, Type? PayloadType = default, Type? ResponseType = default);

    public record Command<TPayload>(string Name) : Command(Name, typeof(TPayload));

    public record Command<TPayload, TReply>(string Name) : Command(Name, typeof(TPayload), typeof(TReply));
}
