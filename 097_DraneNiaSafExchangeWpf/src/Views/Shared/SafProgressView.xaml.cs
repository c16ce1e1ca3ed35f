/*
 * Code-behind that only loads the shared progress view's XAML.
 */
namespace DraneNia.SafExchange.Wpf.Views.Shared
{
    public partial class SafProgressView
    {
        public SafProgressView()
        {
            this.InitializeComponent();
        }
    }
}
