/*
 * A wizard page that always reports itself complete, last and free to leave. Double-clicking a row
 * asks the view model to highlight its selected connection, and the close button closes whichever
 * window hosts the page. RowStyleSelector gives every grid row a new style based on the
 * application resource "GridViewRowStyle".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SyneLin.Controls;
using Telerik.Windows.Controls.GridView;

namespace PrideZa.ConProjectManager;

/// <summary>
/// Interaction logic for IdeaConDialog.xaml
/// </summary>
public partial class IdeaConDialog : UserControl, IWizardPage
{
    public IdeaConDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Key under which IdeaConController stores and finds this page.
    /// </summary>
    public string Id { get { return "IdeaConDialog"; } }

    public UserControl Control { get { return this; } }

    public WizardPageStatus PageStatus { get { return WizardPageStatus.Last; } }

    public bool IsDataComplet
    {
        get
        {
            return true;
        }
    }

    private Action myOnWizardButtonRefresh;
    public Action OnWizardButtonRefresh
    {
        set
        {
            myOnWizardButtonRefresh = value;
        }
    }

    public void ChangePage(string from, string to)
    {
    }

    public bool CanLeavePage()
    {
        return true;
    }

    public bool CanGoToPreviousPage
    {
        get
        {
            return true;
        }
    }

    public IWizardPageLayout PageLayout
    {
        get;
        set;
    }

    /// <summary>
    /// DataContext is the view model assigned by IdeaConController. The handler casts it to
    /// ProjectConnectionsVM and passes that model's own SelectedItem back to HighLightConnection.
    /// </summary>
    private void connectionList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        (DataContext as ProjectConnectionsVM).HighLightConnection((DataContext as ProjectConnectionsVM).SelectedItem);
    }

    private void Button_OnClose(object sender, RoutedEventArgs e)
    {
        var window = Window.GetWindow(this);
        window.Close();
    }
}

public class RowStyleSelector : StyleSelector
{
    public override Style SelectStyle(object item, DependencyObject container)
    {
        return new Style(typeof(GridViewRow))
        {
            BasedOn = (Style)System.Windows.Application.Current.Resources["GridViewRowStyle"]
        };
    }
}
