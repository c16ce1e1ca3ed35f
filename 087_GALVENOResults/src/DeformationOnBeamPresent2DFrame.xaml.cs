/*
 * Copies the section's DataContext into its presentation control's ItemsSource. This happens every
 * time the DataContext changes, and only when the new context is an enumerable collection.
 */
using System.Collections;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class DeformationOnBeamPresent2DFrame : Section
    {
        public DeformationOnBeamPresent2DFrame()
        {
            this.InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);
        }

        private void SetItemsSource()
        {
            // A non-enumerable or null context leaves the control's earlier ItemsSource untouched
            // rather than emptying it.
            if (this.DataContext is System.Collections.IEnumerable)
                PresentationControl.ItemsSource = this.DataContext as IEnumerable;
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as DeformationOnBeamPresent2DFrame;
            o.SetItemsSource();
        }
    }
}
