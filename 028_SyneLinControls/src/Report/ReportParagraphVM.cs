/*
 * Tree node view model for one report paragraph. IsChecked is a dependency property, so bindings
 * see its changes, while ID, Header, visibility, Children and IsDraggable are plain properties
 * without change notification.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls.Report
{
    /// <summary>
    /// default item template for RadTreeView bound to ObservableCollection of this VM
    /// </summary>
    public class ReportParagraphVM : DependencyObject
    {
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(ReportParagraphVM), new PropertyMetadata(false));

        public string ID { get; set; }
        public string Header { get; set; }

        public Visibility IsCheckedVisibility { get; set; }

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        
        public object Children { get; set; }

        /// <summary>
        /// Defaults to true, and the paragraphs control refuses to drag-move a node whose value is
        /// false.
        /// </summary>
        public bool IsDraggable { get; set; } = true;
    }
}
