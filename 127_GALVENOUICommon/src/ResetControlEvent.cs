/*
 * Messenger event type carrying an untyped object payload.
 */
using PrideZa.Mvvm.Messenger;

namespace GALVENO.UI.Common
{
    public class ResetControlEvent : PubSubEvent<object>
    {

    }
}
