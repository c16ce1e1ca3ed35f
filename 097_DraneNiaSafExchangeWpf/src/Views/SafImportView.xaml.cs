/*
 * Code-behind that only loads the import view's XAML markup.
 */
namespace DraneNia.SafExchange.Wpf.Views
{
    public partial class SafImportView
    {
        public SafImportView()
        {
            this.InitializeComponent();
        }
    }
}
