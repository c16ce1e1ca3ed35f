using System.Windows;
using System.Windows.Controls;
using PrideZa.WebBrowser.Html;

namespace SyneLin.Controls
{
  /// <summary>
  /// Represents HtmlControl inside a grid item.
  /// </summary>
  public class GridViewDetailHtmlControl : System.Windows.Controls.Grid
  {
    /// <summary>
    /// Html control.
    /// </summary>    
    private HtmlControl myWebBrowser = new HtmlControl();

    /// <summary>
    /// Default c-tor.
    /// </summary>
    public GridViewDetailHtmlControl()
    {
      // The browser is disposed on Unloaded and recreated on Loaded, so a virtualized row that
      // reattaches this instance gets a fresh browser.
      this.Unloaded += GridViewDetailHtmlControl_Unloaded;
      this.Loaded += GridViewDetailHtmlControl_Loaded;
      // Gives the details row a usable height, since the hosted browser reports no natural size.
      this.MinHeight = 200;
      this.Children.Add(myWebBrowser);
    }

    private void GridViewDetailHtmlControl_Unloaded(object sender, RoutedEventArgs e)
    {
      if (myWebBrowser == null)
      {
        return;
      }
      this.Children.Remove(myWebBrowser);
      myWebBrowser.Dispose();
      myWebBrowser = null;
    }

    private void GridViewDetailHtmlControl_Loaded(object sender, RoutedEventArgs e)
    {
      if (myWebBrowser != null)
      {
        return;
      }
      myWebBrowser = new HtmlControl();
      this.Children.Add(myWebBrowser);
      if (DocumentText != null)
      {
        myWebBrowser.NavigateToString(DocumentText);
      }
    }

    /// <summary>
    /// Identifies the DocumentText dependency property.
    /// </summary>
    public static readonly DependencyProperty DocumentTextProperty = DependencyProperty.Register(
      "DocumentText",
      typeof(string),
      typeof(GridViewDetailHtmlControl),
      new PropertyMetadata(null, OnDocumentTextChanged));

    /// <summary>
    /// Gets or sets a DocumentText.
    /// </summary>
    /// <value>The DocumentText.</value>
    public string DocumentText
    {
      get { return (string)GetValue(DocumentTextProperty); }
      set { SetValue(DocumentTextProperty, value); }
    }

    /// <summary>
    /// The on DocumentText changed event.
    /// </summary>
    /// <param name="d">
    /// Dependence object.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private static void OnDocumentTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var browser = (d as GridViewDetailHtmlControl).myWebBrowser;
      if (browser != null)
      {
        browser.NavigateToString((string)e.NewValue);
      }
    }
  }
}
