/*
 * Answers group-descriptor lookups for the groups collected by a builder. On the first lookup it
 * asks each configuration for its Group and descriptor and builds a map. Later lookups reuse that
 * map, so name sources are read once.
 */
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder
{
    internal class PGBuilderGroupMetainfoSourceAdapter : IGroupMetainfoSource
    {
        private readonly Lazy<Dictionary<Group, GroupDescriptor>> _descriptors;
        private readonly IReadOnlyCollection<IGroupConfiguration> _groups;
        
        internal PGBuilderGroupMetainfoSourceAdapter(IReadOnlyCollection<IGroupConfiguration> groups)
        {
            _groups = groups;
            // Lazy with default settings also caches an exception thrown while building, which is
            // then rethrown on every lookup.
            _descriptors = new Lazy<Dictionary<Group, GroupDescriptor>>(BuildDescriptors);
        }

        public GroupDescriptor GetGroupDescriptors(Group group)
        {
            Ensure.NotNull(group, nameof(group));

            if (_descriptors.Value.TryGetValue(group, out GroupDescriptor descriptor))
            {
                return descriptor;
            }
            
            // An unconfigured group yields null despite the non-nullable return type.
            return null!;
        }

        private Dictionary<Group, GroupDescriptor> BuildDescriptors()
        {
            Dictionary<Group, GroupDescriptor> descriptors = new Dictionary<Group, GroupDescriptor>();
            
            foreach (IGroupConfiguration groupConfiguration in _groups)
            {
                // Add throws if two configurations produce equal Groups, for example two
                // configurations wrapping the same Group.
                descriptors.Add(groupConfiguration.GetGroup(), groupConfiguration.GetDescriptor());
            }
            
            return descriptors;
        }
    }
}
