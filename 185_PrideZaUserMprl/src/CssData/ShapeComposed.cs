/*
 * Base for a shape that wraps one subshape; its default name is the fixed Prefix, whatever
 * formatter is passed.
 */
namespace PrideZa.UserMprl.CssData;

public abstract record ShapeComposed<T> : ICssShape where T : ICssShape
{
    protected abstract string Prefix { get; }

    public T Subshape { get; init; }

    public string GetDefaultName(CssStringFormatter f)
    {
        return Prefix;
    }

    protected ShapeComposed(T Subshape)
    {
        this.Subshape = Subshape;
    }
}
