/*
 * Code-behind for the feedback dialog, whose close button ends it with a false dialog result.
 */
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.Launcher.Views;

/// <summary>
/// Interaction logic for FeedbackWindow.xaml
/// </summary>
public partial class FeedbackWindow : Window
{
    public FeedbackWindow()
    {
        this.InitializeComponent();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        // Setting DialogResult is allowed only on a window opened with ShowDialog; on a modeless
        // window it throws InvalidOperationException.
        this.DialogResult = false;
        this.Close();
    }
}
