/*
 * A feed holding a single value that SetValue replaces, notifying observers unless notify is
 * false.
 */
namespace PrideZa.PropertyGrid.DataFeeds;

public class ValueDataFeed<T> : AbstractDataFeed<T>
{
    private T _value;

    public ValueDataFeed(T firstValue)
    {
        _value = firstValue;
    }

    public override T GetValue()
    {
        return _value;
    }

    /// <summary>
    /// Notify sends the current value again, even if it has not changed.
    /// </summary>
    public void Notify()
    {
        NotifyObservers(_value);
    }

    public void SetValue(T state, bool notify = true)
    {
        _value = state;
        if (notify)
        {
            Notify();
        }
    }
}
