/*
 * Redux action carrying a replacement list of messages; only code inside this assembly can read
 * the list.
 */
using SyneLin.OpenModel.Message;
using Redux;
using System.Collections.Immutable;

namespace PrideZa.Store.Actions
{
    public sealed class SetMessagesAction : IAction
    {
        public SetMessagesAction(ImmutableList<OpenMessage> messages)
        {
            Messages = messages;
        }

        internal ImmutableList<OpenMessage> Messages { get; }
    }
}
