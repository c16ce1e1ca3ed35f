/*
 * Holds an HTML string in a dependency property but never shows it. The text box shows one of two
 * resource messages, chosen by whether the string is empty. The view is refreshed both when the
 * property changes and when the control loads. The second constructor can swap the XAML button
 * content for small images, and Dispose only marks the instance as disposed.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using Image = System.Windows.Controls.Image;

namespace ConModeler.PlugIn.View;

public partial class HtmlTextEditorPGItem : IDisposable
{
    #region Fields

    /// <summary>
    /// The default is string.Empty, and any change runs OnHtmlContentChanged. AffectsMeasure asks
    /// for a new layout pass whenever the value changes.
    /// </summary>
    public static readonly DependencyProperty HtmlContentProperty =
        DependencyProperty.Register("HtmlContent", typeof(string), typeof(HtmlTextEditorPGItem),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsMeasure,
                OnHtmlContentChanged));

    private bool disposed;

    #endregion

    #region Constructors

    public HtmlTextEditorPGItem()
    {
        InitializeComponent();
    }

    public HtmlTextEditorPGItem(bool transparentIcons) : this()
    {
        // With true, the button content and margins defined in XAML stay as they are.
        if (transparentIcons)
        {
            return;
        }

        addBtn.Content = GetImage("/SyneLin.Controls;component/Images/add16.png");
        editBtn.Content = GetImage("/SyneLin.Controls;component/Images/Edit16.png");
        clearBtn.Content = GetImage("/SyneLin.Controls;component/Images/delete16.png");

        addBtn.Margin = new Thickness(1, 0, 1, 0);
        editBtn.Margin = new Thickness(1, 0, 1, 0);
    }

    #endregion

    #region Properties

    public string HtmlContent
    {
        get { return (string)GetValue(HtmlContentProperty); }
        set { SetValue(HtmlContentProperty, value); }
    }

    #endregion

    #region Methods

    #region Private

    private static void OnHtmlContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is HtmlTextEditorPGItem item)
        {
            item.UpdateView();
        }
    }

    /// <summary>
    /// The relative pack-style URI resolves to an image compiled into the SyneLin.Controls
    /// assembly. The image is fixed at 12 by 12 units.
    /// </summary>
    private static Image GetImage(string imageUri)
    {
        return new Image()
        {
            Source = new BitmapImage(new Uri(imageUri, UriKind.Relative)),
            Height = 12,
            Width = 12,
            Margin = new Thickness(1),
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center
        };
    }

    /// <summary>
    /// The change callback does not run while the property keeps its default value, so the loaded
    /// handler is what fills the text box at first.
    /// </summary>
    private void OnLoaded(object sender, EventArgs e)
    {
        UpdateView();
    }

    private void UpdateView()
    {
        // A null and an empty string both show the empty-report message.
        if (string.IsNullOrEmpty(HtmlContent))
        {
            myTxtBox.Text = SyneLin.Controls.Properties.Resources.EditEmptyReportMsg;
        }
        else
        {
            myTxtBox.Text = SyneLin.Controls.Properties.Resources.EditReportMsg;
        }
    }
    #endregion

    #region Public

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// No resources are released here; the method only records that disposal has happened.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (!disposed)
        {
            disposed = true;
        }
    }

    #endregion
    #endregion
}
