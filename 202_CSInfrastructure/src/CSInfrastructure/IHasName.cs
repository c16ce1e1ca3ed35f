namespace CSInfrastructure
{
    /// <summary>
    /// An object that is known by a name; names are how converted objects find each other.
    /// </summary>
    public interface IHasName
    {
        string Name { get; }
    }
}
