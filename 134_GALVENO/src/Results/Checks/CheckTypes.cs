namespace GALVENO.Results.Checks
{
    /// <summary>
    /// Kind of a check the child results are collected by.
    /// </summary>
    public enum CheckType
    {
    }

    /// <summary>
    /// The results of a section (model item) of the service point.
    /// </summary>
    public interface IResultInSectionProvider
    {
    }
}
