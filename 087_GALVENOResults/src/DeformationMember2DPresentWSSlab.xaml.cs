/*
 * Keeps the presentation control's items in step with the section's DataContext. Every DataContext
 * change calls SetItemsSource, which uses the new context as ItemsSource if it is enumerable.
 */
using System.Collections;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class DeformationMember2DPresentWSSlab : Section
    {
        public DeformationMember2DPresentWSSlab()
        {
            this.InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);
        }

        private void SetItemsSource()
        {
            // If the context is null or not enumerable, nothing is assigned and the old items stay
            // shown.
            if (this.DataContext is System.Collections.IEnumerable)
                PresentationControl.ItemsSource = this.DataContext as IEnumerable;
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as DeformationMember2DPresentWSSlab;
            o.SetItemsSource();
        }
    }
}
