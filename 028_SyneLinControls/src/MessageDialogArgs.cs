using System;

namespace SyneLin.Controls;

/// <summary>
/// Args class for OnResult delegate.
/// </summary>
public class MessageDialogArgs : EventArgs
{
    /// <summary>
    /// Input type such as ComboBox or Textbox
    /// </summary>
    public MessageInputType InputType;

    /// <summary>
    /// Result (Yes/No)
    /// </summary>
    public bool? Result;

    /// <summary>
    /// Combo selected item 
    /// </summary>
    public object ComboSelectedItem;

    /// <summary>
    /// If input was TextBox this text contains the input Text
    /// </summary>
    public string InputText;
}
