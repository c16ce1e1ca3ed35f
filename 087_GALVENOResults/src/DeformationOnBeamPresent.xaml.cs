/*
 * Binds the section's DataContext to the deformation items control. The DataContextChanged handler
 * calls SetItemsSource, which forwards the context as ItemsSource only when it implements
 * IEnumerable.
 */
using System.Collections;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class DeformationOnBeamPresent : Section
    {
        public DeformationOnBeamPresent()
        {
            this.InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);
        }

        private void SetItemsSource()
        {
            // Any other context, including null, is skipped, so the last assigned ItemsSource
            // remains.
            if (this.DataContext is System.Collections.IEnumerable)
                DeformationOnBeamPresentationControl.ItemsSource = this.DataContext as IEnumerable;
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as DeformationOnBeamPresent;
            o.SetItemsSource();
        }
    }
}
