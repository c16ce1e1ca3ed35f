/*
 * Feeds the section's DataContext into its internal-forces items control. Each DataContext change
 * reruns SetItemsSource, which passes the context on as ItemsSource when it is enumerable.
 */
using System.Collections;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class DeformationMember2DPresent : Section
    {
        public DeformationMember2DPresent()
        {
            this.InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);
        }

        private void SetItemsSource()
        {
            // A null or non-enumerable context leaves the previous ItemsSource in place instead of
            // clearing it.
            if (this.DataContext is System.Collections.IEnumerable)
                InternalForcesPresentationControl.ItemsSource = this.DataContext as IEnumerable;
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as DeformationMember2DPresent;
            o.SetItemsSource();
        }
    }
}
