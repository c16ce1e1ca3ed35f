/*
 * Maintains the import message list. Opening a project or setting messages replaces the list,
 * while a BIM action appends only the messages not already present.
 */
using Redux;
using SyneLin.OpenModel.Message;
using System.Collections.Immutable;
using PrideZa.Store.Helpers;
using PrideZa.Store.Actions;
using System.Linq;

namespace PrideZa.Store.Reducers
{
    internal static class MessagesReducer
    {
        public static ImmutableList<OpenMessage> Invoke(ImmutableList<OpenMessage> state, IAction action)
        {

            switch (action)
            {
                case OpenProjectAction act:
                    return act.ImportMessages;

                case BimAction act:
                    if (act.Messages?.Messages is not null)
                    {
                        // Except compares with OpenMessageEqualityComparer and also drops repeats
                        // within the incoming batch, so each distinct message is added at most
                        // once.
                        return state.AddRange(act.Messages.Messages.Except(state, OpenMessageEqualityComparer.Instance)); //only unique values
                    }

                    break;

                case SetMessagesAction act:
                    return act.Messages;
            }

            return state;
        }
    }
}
