/*
 * Describes one property-grid group and turns it into a Group and a GroupDescriptor on demand. A
 * configuration either starts from a non-empty id or wraps an existing Group. The fluent With
 * methods set the name source, parent and position, and return the same instance for chaining.
 * GetGroup builds the Group once and caches it, building the parent's Group first. GetDescriptor
 * builds a fresh descriptor on every call.
 */
using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder
{
    public class GroupConfiguration : IGroupConfiguration
    {
        private readonly string _id;
        private Group? _group;
        private IGroupConfiguration? _parent;
        private int? _position;
        /// <summary>
        /// Set from AutoIncrement only in the id constructor, so it records creation order; it
        /// stays zero when a Group is wrapped.
        /// </summary>
        private readonly int _secondaryPosition;
        /// <summary>
        /// Defaults to an empty name, so GetDescriptor works even if WithName is never called.
        /// </summary>
        private Func<string> _nameSource = () => string.Empty;
        
        public GroupConfiguration(string id)
        {
            Ensure.NotEmpty(id, nameof(id));
           
            _id = id;
            _secondaryPosition = AutoIncrement.Get();
        }
        
        /// <summary>
        /// Leaves _id null; the wrapped Group is returned by GetGroup as-is, so WithParent has no
        /// effect on it.
        /// </summary>
        public GroupConfiguration(Group group)
        {
            Ensure.NotNull(group, nameof(group));

            _group = group;
        }

        public GroupConfiguration WithName(Func<string> nameSource)
        {
            Ensure.NotNull(nameSource, nameof(nameSource));

            _nameSource = nameSource;
            
            return this;
        }
        
        public GroupConfiguration WithParent(IGroupConfiguration parent)
        {
            Ensure.NotNull(parent, nameof(parent));

            _parent = parent;
            
            return this;
        }
        
        public GroupConfiguration WithPosition(int position)
        {
            _position = position;
            
            return this;
        }
        
        /// <summary>
        /// After the first call the cached Group is returned, so a WithParent call made later no
        /// longer changes the result.
        /// </summary>
        public Group GetGroup()
        {
            if (_group == null)
            {
                VerifyGroup();

                // The parent's GetGroup runs first, recursively, so a chain of id-based parents is
                // built from this group upward.
                _group = new Group(_id, _parent?.GetGroup(), null);
            }

            return _group;
        }
        
        public GroupDescriptor GetDescriptor()
        {
            VerifyDescriptor();
            
            // The name source is invoked on each call, so a source whose value changes yields its
            // current value every time.
            GroupMetainfo metainfo = new GroupMetainfo(_nameSource(), true);
            SortingKey sortingKey = new SortingKey(_position, _secondaryPosition);
            
            return new GroupDescriptor(metainfo, sortingKey);
        }

        private void VerifyGroup()
        {
            if (string.IsNullOrEmpty(_id))
            {
                throw new InvalidOperationException("Id is empty");
            }
        }
        
        private void VerifyDescriptor()
        {
            if (_nameSource == null)
            {
                throw new InvalidOperationException("No name source is set");
            }
        }
    }
}
