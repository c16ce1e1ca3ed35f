using System.Windows.Controls;

namespace SyneLin.TemplateFileManagerUI.View
{
    /// <summary>
    /// Interaction logic for SelectTemplateControl.xaml
    /// </summary>
    public partial class SelectTemplateControl : UserControl
    {
        public SelectTemplateControl()
        {
            InitializeComponent();
        }
    }
}
