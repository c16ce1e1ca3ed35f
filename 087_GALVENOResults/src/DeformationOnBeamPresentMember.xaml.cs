/*
 * Drives the deformation items control from the section's DataContext. Each change of context runs
 * SetItemsSource, which hands the context over as ItemsSource when it is enumerable.
 */
using System.Collections;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class DeformationOnBeamPresentMember : Section
    {
        public DeformationOnBeamPresentMember()
        {
            this.InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);
        }

        private void SetItemsSource()
        {
            // When the context is not IEnumerable, or is null, the control keeps whatever
            // ItemsSource it already had.
            if (this.DataContext is System.Collections.IEnumerable)
                DeformationOnBeamPresentationControl.ItemsSource = this.DataContext as IEnumerable;
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as DeformationOnBeamPresentMember;
            o.SetItemsSource();
        }
    }
}
