namespace GALVENO.Results
{
    /// <summary>
    /// A result property shown to the user (a component of the results); its converter turns a
    /// result object into the property's value.
    /// </summary>
    public interface IResultsProperty
    {
        IResultsPropertyConverter ResultsPropertyConverter { get; }
    }

    /// <summary>
    /// Turns a result object into the value of a result property.
    /// </summary>
    public interface IResultsPropertyConverter
    {
        double Convert(object resultObject, IResultsProperty property);
    }
}
