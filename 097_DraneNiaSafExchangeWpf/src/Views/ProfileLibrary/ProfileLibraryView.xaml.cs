/*
 * Code-behind that only loads the profile library view's XAML.
 */
namespace DraneNia.SafExchange.Wpf.Views.ProfileLibrary
{
    public partial class ProfileLibraryView
    {
        public ProfileLibraryView()
        {
            this.InitializeComponent();
        }
    }
}
