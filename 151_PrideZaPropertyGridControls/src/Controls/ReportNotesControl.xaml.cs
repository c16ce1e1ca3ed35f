/*
 * Edits HTML report notes inside a property grid. OnStateChanged loads the notes from the
 * presenter state into the field without writing them back. Edit and Remove go through the private
 * ReportNotesContent setter, which pushes a new value with SetValue and refreshes
 * IsReportParagraphEmpty. Edit opens a modal HTML editor dialog and reads the edited text back
 * with a script call.
 */
using ConModeler.PlugIn;
using ConModeler.PlugIn.View;
using SyneLin.Controls;
using SyneLin.WsBase.PropertyGrid;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Types;
using PrideZa.WebBrowser.Html;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Telerik.Windows.Controls.Navigation;

namespace PrideZa.PropertyGrid.Controls.Controls;

/// <summary>
/// View that is used to edit report notes.
/// </summary>
public partial class ReportNotesControl : StandardPGControl<ReportNotesPropertyValue>
{
    /// <summary>
    /// Logger.
    /// </summary>
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("propertygrid.reportnotescontrol");

    /// <summary>
    /// Currently configured report notes.
    /// </summary>
    private string reportNotesContent = string.Empty;

    public ReportNotesControl()
    {
        this.InitializeComponent();
        this.DataContext = this;

        // Both commands can run only while the control is not read-only; OnStateChanged raises
        // CanExecuteChanged so the buttons refresh when that changes.
        this.EditCommand = new DelegateCommand(this.OnEdit, () => !this.IsReadOnly);
        this.RemoveCommand = new DelegateCommand(this.OnRemove, () => !this.IsReadOnly);
    }

    /// <summary>
    /// Gets the edit command.
    /// </summary>
    public DelegateCommand EditCommand { get; }

    /// <summary>
    /// Gets the remove command.
    /// </summary>
    public DelegateCommand RemoveCommand { get; }

    /// <summary>
    /// Returns true for both null and empty notes.
    /// </summary>
    public bool IsReportParagraphEmpty => string.IsNullOrEmpty(this.ReportNotesContent);

    private string ReportNotesContent
    {
        get => this.reportNotesContent;
        // Every assignment pushes a value with SetValue, even when the text has not changed.
        set
        {
            this.reportNotesContent = value;
            this.SetValue(new ReportNotesPropertyValue() { ReportNotes = value });
            this.NotifyPropertyChanged(nameof(ReportNotesControl.IsReportParagraphEmpty));
        }
    }

    /// <inheritdoc/>
    protected override void OnStateChanged(PropertyPresenterState<ReportNotesPropertyValue> state)
    {
        base.OnStateChanged(state);

        // The field is written directly rather than through the property, so loading state does
        // not send the value straight back through SetValue.
        this.reportNotesContent = state.PropertyValue.SingleValue.ReportNotes;
        this.NotifyPropertyChanged(nameof(ReportNotesControl.IsReportParagraphEmpty));
        this.EditCommand.RaiseCanExecuteChanged();
        this.RemoveCommand.RaiseCanExecuteChanged();
    }

    private static string CreateEditorContent(string content)
    {
        StringBuilder sb = new StringBuilder();
        // The header, the body that wraps the content, and the ending are joined with line breaks.
        sb.AppendLine(HtmlEditorPropertyItem.HtmlHeader());
        sb.AppendLine(HtmlEditorPropertyItem.EditorBody(content));
        sb.Append(HtmlEditorPropertyItem.HtmlEnding());
        return sb.ToString();
    }

    private void OnRemove()
    {
        this.ReportNotesContent = string.Empty;
    }

    private void OnEdit()
    {
        // A cancelled dialog returns the old text, so it is still re-assigned and pushed again.
        this.ReportNotesContent = CreateEditorContentAndReturnReportNote(this.ReportNotesContent);
    }

    /// <summary>
    /// Opens the visual editor to edit the report notes and returns the result.
    /// </summary>
    /// <param name="reportNotesContent">
    /// The current report notes content.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string CreateEditorContentAndReturnReportNote(string reportNotesContent)
    {
        // The HtmlControl is disposed when the method leaves, whichever way it leaves. Any
        // exception before the dialog result is read gets logged and rethrown.
        ideaLogger.LogDebug("Edit HTML text");

        string htmlBody = CreateEditorContent(reportNotesContent);

        using (HtmlControl webControl = new HtmlControl())
        {
            try
            {
                HtmlTextEditorDlg dialog = new HtmlTextEditorDlg(webControl);
                RadWindowInteropHelper.SetAllowTransparency(dialog, false);

                ideaLogger.LogDebug("Set window owner");
                dialog.Owner = MessageDialog.DefaultOwner;

                ideaLogger.LogDebug("Navigate to string");
                webControl.NavigateToString(htmlBody);  // it needs to be navigated once dialog is created otherwise were running into issue with null exceptions when trying to interact with the instance ("object reference not set to an instance of an object" error)

                ideaLogger.LogDebug("Show window with html editor");
                dialog.ShowDialog();

                if (dialog.DialogResult == true)
                {
                    ideaLogger.LogDebug("Process html editor result");
                    try
                    {
                        string script = string.Format("getEditorContent();");
                        // The script runs with a 30 second timeout. A result that is not a string
                        // makes the cast throw, and the catch below handles that.
                        dynamic result = webControl.EvaluateScript(script, TimeSpan.FromSeconds(30));
                        return (string)result;
                    }
                    catch (Exception e)
                    {
                        ideaLogger.LogWarning("Unable to evaluate javascript", e);
                    }
                }
                else
                {
                    // On cancel or close, the input text comes back unchanged.
                    return reportNotesContent;
                }
            }
            catch (Exception e)
            {
                ideaLogger.LogWarning("Unable to process HTML editor EditText", e);
                ideaLogger.LogDebug("HTML body: '{htmlBody}'", htmlBody);
                throw;
            }
        }

        // This is reached only after OK when evaluating the script failed. It lies outside the
        // outer try, so it is not logged again.
        throw new InvalidOperationException("Failed to return report notes content.");
    }
}
