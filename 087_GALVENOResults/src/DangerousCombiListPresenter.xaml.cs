/*
 * Shows a list of combination descriptions in a flow-document section. The list passed to the
 * constructor is bound to the section's list control only after the DataContext changes.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class DangerousCombiListPresenter : Section
    {
        private IList<CombiDescription> dangerCombiList;

        public DangerousCombiListPresenter(IList<CombiDescription> dangerCombiList)
        {
            this.InitializeComponent();
            this.dangerCombiList = dangerCombiList;
            // The new DataContext value is ignored; the change only triggers binding of the stored
            // list, so this class gives the control no items until the DataContext changes.
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);
        }

        private void SetItemsSource()
        {
            sectionListControl.ItemsSource = dangerCombiList;
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as DangerousCombiListPresenter;
            o.SetItemsSource();
        }
    }
}
