using PrideZa.Mvvm.Messenger;

namespace SyneLin.WsBase
{
    /// <summary>
    /// Message to deal with application events
    /// </summary>
    public class WsApplicationEvent : PubSubEvent<WsApplicationEventArg>
    {
    }
}
