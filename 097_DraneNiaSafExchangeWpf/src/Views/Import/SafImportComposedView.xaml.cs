/*
 * Code-behind that only loads the composed import view's XAML.
 */
namespace DraneNia.SafExchange.Wpf.Views.Import
{
    public partial class SafImportComposedView
    {
        public SafImportComposedView()
        {
            this.InitializeComponent();
        }
    }
}
