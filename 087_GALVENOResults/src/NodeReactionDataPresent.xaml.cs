/*
 * A flow-document Section whose constructor loads its markup and subscribes to DataContextChanged.
 * On each change, a DataContext that is an IEnumerable becomes the ItemsSource of
 * DeformationOnBeamPresentationControl; any other value leaves the previous source in place.
 */
using System.Collections;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class NodeReactionDataPresent : Section
    {
        public NodeReactionDataPresent()
        {
            InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        private void SetItemsSource()
        {
            if (DataContext is IEnumerable)
            {
                DeformationOnBeamPresentationControl.ItemsSource = DataContext as IEnumerable;
            }
        }

        private static void OnDataContextChanged(
            object sender, 
            DependencyPropertyChangedEventArgs e)
        {
            (sender as NodeReactionDataPresent).SetItemsSource();
        }
    }
}
