/*
 * When loaded, the control passes itself to IAmBusyVM.Execute, but only when its data context is
 * that view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.TemplateFileManagerUI.View
{
    public partial class IAmBusyControl : UserControl
    {
        public IAmBusyControl()
        {
            InitializeComponent();
        }
        private void OnLoad(object sender, RoutedEventArgs e)
        {
            if (DataContext is VM.IAmBusyVM)
            {
                ((VM.IAmBusyVM)DataContext).Execute(this);
            }
        }
    }
}
