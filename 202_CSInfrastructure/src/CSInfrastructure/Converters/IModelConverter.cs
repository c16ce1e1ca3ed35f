namespace CSInfrastructure.Converters
{
    /// <summary>
    /// Converts a source object, filling the given destination or making a new one.
    /// </summary>
    public interface IModelConverter<in TSource, TDestination>
    {
        TDestination Convert(TSource source, TDestination destination);
    }
}
