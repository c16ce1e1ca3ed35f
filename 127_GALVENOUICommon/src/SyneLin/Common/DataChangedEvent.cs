/*
 * Declares a pub/sub event type whose payload is a DataChangedEventArg.
 */
using PrideZa.Mvvm.Messenger;

namespace SyneLin.Common
{
    public class DataChangedEvent : PubSubEvent<DataChangedEventArg>
    {
    }
}
