using System.Windows.Controls;

namespace SyneLin.TemplateFileManagerUI.View
{
    /// <summary>
    /// Interaction logic for ManageTemplatesControl.xaml
    /// </summary>
    public partial class ManageTemplatesControl : UserControl
    {
        public ManageTemplatesControl()
        {
            InitializeComponent();
        }
    }
}
