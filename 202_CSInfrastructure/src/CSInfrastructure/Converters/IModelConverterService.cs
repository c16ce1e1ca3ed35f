namespace CSInfrastructure.Converters
{
    /// <summary>
    /// Converts a source object into a new destination object.
    /// </summary>
    public interface IModelConverterService<in TSource, out TDestination>
    {
        TDestination Convert(TSource source);
    }
}
