namespace SyneLin.Templates
{
    /// <summary>
    /// The template provider as the core registers it (it adds no members to the provider).
    /// </summary>
    public interface ITemplateProviderCore
    {
    }
}
