/*
 * Adds a WithName overload that takes a fixed, non-empty string and wraps it in a lambda that
 * always returns it.
 */
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder
{
    public static class GroupConfigurationExtension
    {
        public static GroupConfiguration WithName(this GroupConfiguration configuration, string name)
        {
            Ensure.NotEmpty(name, nameof(name));
            
            return configuration.WithName(() => name);
        }
    }
}
