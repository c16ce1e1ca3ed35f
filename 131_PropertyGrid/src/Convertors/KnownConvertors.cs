namespace PropertyGrid.Convertors
{
    /// <summary>
    /// Converters from a connection model to a data model, found by UIPropertyGrid.FindConverter by
    /// their parameter types (public static methods taking the two models). None is known: the grid
    /// copies the same-named properties instead.
    /// </summary>
    public static class KnownConvertors
    {
    }
}
