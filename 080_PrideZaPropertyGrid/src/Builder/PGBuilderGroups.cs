/*
 * Extension methods that create a GroupConfiguration, either by wrapping an existing Group or from
 * a non-empty id. Each adds it to the builder and returns it, so callers can chain WithName,
 * WithParent and WithPosition.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder
{
    public static class PGBuilderGroups
    {
        public static GroupConfiguration AddGroup(this PGBuilder builder, Group group)
        {
            Ensure.NotNull(group, nameof(group));

            GroupConfiguration configuration = new GroupConfiguration(group);
            builder.AddGroup(configuration);
            
            return configuration;
        }

        /// <summary>
        /// Each id-based group takes the next creation-order number from AutoIncrement.
        /// </summary>
        public static GroupConfiguration AddGroup(this PGBuilder builder, string id)
        {
            Ensure.NotEmpty(id, nameof(id));

            var configuration = new GroupConfiguration(id);
            builder.AddGroup(configuration);
            
            return configuration;
        }
    }
}
