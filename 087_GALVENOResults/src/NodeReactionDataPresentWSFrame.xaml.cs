/*
 * Frame reaction section that, on every DataContextChanged, copies an IEnumerable DataContext into
 * PresentationControl.ItemsSource; ReactionPrint sets its ArrayList of NodeResults rows here. A
 * value that is not enumerable leaves the previous source unchanged.
 */
using System.Collections;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class NodeReactionDataPresentWSFrame : Section
    {
        public NodeReactionDataPresentWSFrame()
        {
            InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        private void SetItemsSource()
        {
            if (DataContext is IEnumerable)
            {
                PresentationControl.ItemsSource = DataContext as IEnumerable;
            }
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as NodeReactionDataPresentWSFrame).SetItemsSource();
        }
    }
}
