using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PropertyGrid.Behaviour
{
    /// <summary>
    /// The grid's column splitter over its data-grid cells: the cells it knows are dropped when the
    /// rows are rebuilt.
    /// </summary>
    public static class SplitterOnGridCellBehaviour
    {
        private static readonly List<DataGridCell> KnownCells = new List<DataGridCell>();

        /// <summary>
        /// The nearest element of type T above the given one in the visual tree; null when none.
        /// </summary>
        public static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject current = child == null ? null : VisualTreeHelper.GetParent(child);
            while (current != null && current is not T)
            {
                current = VisualTreeHelper.GetParent(current);
            }

            return current as T;
        }

        public static void ClearKnownCells()
        {
            KnownCells.Clear();
        }
    }
}
