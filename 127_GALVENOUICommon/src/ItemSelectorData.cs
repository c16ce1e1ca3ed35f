/*
 * Carries untyped lists of available and selected items, display member path pairs readable only
 * within this assembly, and untyped header and title objects.
 */
using System.Collections;
using System.Collections.Generic;

namespace GALVENO.UI.Common
{
        public class ItemSelectorData
        {
                public IList AvailableItems { get; set; }
                public IList SelectedItems { get; set; }
                public IEnumerable<ValueDescriptionPair> DisplayMemberPaths { internal get; set; }
                public object Header { get; set; }
                public object Title { get; set; }
        }
}
