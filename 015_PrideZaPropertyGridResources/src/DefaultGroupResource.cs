/*
 * Registers the configuration for Group.NoGroup, the group that holds properties given no group of
 * their own, and sets its display name to the localized General resource string.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Resources.Properties;

namespace PrideZa.PropertyGrid.Resources
{
    public class DefaultGroupResource : IPropertyGridResource
    {
        public void Setup(PGBuilder builder, IPropertyGridRepository repository)
        {
            //empty (not setted) group for default properties
            builder.AddGroup(
                new GroupConfiguration(Group.NoGroup)
                    .WithName(Properties.Resources.General));
        }
    }
}
