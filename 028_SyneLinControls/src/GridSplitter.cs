using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls
{
    /// <summary>
    /// WPF GridSplitter control.
    /// </summary>
    public class GridSplitter : System.Windows.Controls.GridSplitter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GridSplitter"/> class.
        /// </summary>
        public GridSplitter()
        {
        }
    }
}
