/*
 * Code-behind that only loads the shared commands view's XAML.
 */
namespace DraneNia.SafExchange.Wpf.Views.Shared
{
    public partial class SafCommandsView
    {
        public SafCommandsView()
        {
            this.InitializeComponent();
        }
    }
}
