using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls.Report
{
    /// <summary>
    /// root item template for RadTreeView bound to ObservableCollection of this VM
    /// </summary>
    public class RootVM
    {
        /// <summary>
        /// Single tree root holding the localized header. Children holds the paragraph collection,
        /// or null when none was built.
        /// </summary>
        public string Header { get; set; }

        public object Children { get; set; }
    }
}
