/*
 * Hosts a control supplied by the caller inside a dialog and reports the user's choice through
 * DialogResult. OK sets it to true and Cancel sets it to false, and each then closes the window.
 */
using System.Windows;
using Control = System.Windows.Controls.Control;

namespace ConModeler.PlugIn.View;

public partial class HtmlTextEditorDlg
{
    #region Constructors

    public HtmlTextEditorDlg(Control content)
    {
        InitializeComponent();
        // The caller's control is placed only after InitializeComponent has created MyContent, so
        // this order must stay.
        MyContent.Content = content;
    }

    #endregion

    #region Methods

    #region Private

    private void OnCancel(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }

    private void OnOK(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
        Close();
    }

    #endregion

    #endregion
}
