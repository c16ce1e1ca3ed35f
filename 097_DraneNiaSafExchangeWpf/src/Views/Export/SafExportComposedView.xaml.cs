/*
 * Code-behind that only loads the composed export view's XAML.
 */
namespace DraneNia.SafExchange.Wpf.Views.Export
{
    public partial class SafExportComposedView
    {
        public SafExportComposedView()
        {
            this.InitializeComponent();
        }
    }
}
