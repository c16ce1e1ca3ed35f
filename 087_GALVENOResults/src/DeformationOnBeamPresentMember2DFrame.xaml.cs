/*
 * Links the section's DataContext to its presentation control. On every DataContext change,
 * SetItemsSource assigns the context as ItemsSource, provided it is an enumerable collection.
 */
using System.Collections;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class DeformationOnBeamPresentMember2DFrame : Section
    {
        public DeformationOnBeamPresentMember2DFrame()
        {
            this.InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);
        }

        private void SetItemsSource()
        {
            // Other contexts, null included, assign nothing, so previously shown items remain in
            // the control.
            if (this.DataContext is System.Collections.IEnumerable)
                PresentationControl.ItemsSource = this.DataContext as IEnumerable;
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as DeformationOnBeamPresentMember2DFrame;
            o.SetItemsSource();
        }
    }
}
