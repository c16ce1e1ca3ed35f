/*
 * Runs a link's install command on a single left click, taking the LinkVM from the clicked
 * element's data context.
 */
using SyneLin.LinkInstaller.VM;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SyneLin.LinkInstaller.V
{
    /// <summary>
    /// Interakční logika pro LinksView.xaml
    /// </summary>
    public partial class LinksView : UserControl
    {
        public LinksView()
        {
            InitializeComponent();
        }

        private void Button_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LinkVM vm = null;
            if (e.ClickCount == 1 && TryGetViewModel(sender, out vm))
            {
                if (vm.InstallCommand != null)
                {
                    vm.InstallCommand.Execute(null);
                }
            }
            // The press is marked handled every time, including on double clicks and on elements
            // without a LinkVM, so the button's own click handling never sees it.
            e.Handled = true;
        }

        private static bool TryGetViewModel(object sender, out LinkVM vm)
        {
            var elem = sender as FrameworkElement;
            if (elem != null)
            {
                vm = elem.DataContext as LinkVM;
                return vm != null;
            }
            else
            {
                vm = null;
                return false;
            }
        }
    }
}
