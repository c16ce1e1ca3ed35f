using PrideZa.Mvvm.Messenger;

namespace SyneLin.Common
{
    /// <summary>
    /// IdleEvent in application.
    /// </summary>
    public class IdleEvent : PubSubEvent<bool>
    {

    }
}
