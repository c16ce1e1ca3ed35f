/*
 * Subclasses ListView without adding members, so behaves as ListView.
 */
using System.Windows.Controls;

namespace GALVENO.UI.Common
{
    public class PersistentListView : ListView
    {
        public PersistentListView()
        { }
    }
}
