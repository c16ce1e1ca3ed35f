/*
 * Code-behind for a XAML user control that only loads its markup.
 */
using System.Windows.Controls;

namespace PrideZa.Launcher.Views;

public partial class ContentView : UserControl
{
    public ContentView()
    {
        this.InitializeComponent();
    }
}
