/*
 * Collects group configurations and child builders. On Commit it registers one group metainfo
 * source covering its own groups with the property grid. It then commits each child to the same
 * grid, depth first. Subclasses attach children through AddChild.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder
{
    public class PGBuilder
    {
        private readonly List<IGroupConfiguration> _groups = new List<IGroupConfiguration>();
        private readonly List<PGBuilder> _children = new List<PGBuilder>();

        public void AddGroup(IGroupConfiguration groupConfiguration)
        {
            Ensure.NotNull(groupConfiguration, nameof(groupConfiguration));
            
            _groups.Add(groupConfiguration);
        }

        public virtual void Commit(IPropertyGridConfigurate propertyGrid)
        {
            Ensure.NotNull(propertyGrid, nameof(propertyGrid));
            
            // The adapter keeps a reference to this list, not a copy. Its descriptors are built
            // lazily, so groups added after Commit but before the first descriptor lookup are
            // still included.
            propertyGrid.RegisterMetainfoSource(
                new PGBuilderGroupMetainfoSourceAdapter(_groups) as IGroupMetainfoSource);

            foreach (var child in _children)
            {
                child.Commit(propertyGrid);
            }
        }
        
        protected void AddChild(PGBuilder child)
        {
            _children.Add(child);
        }
    }
}
