using System.Windows;
using GALVENO.UI.Common.Precision;

namespace GALVENO.UI.Common
{
    public class ObjectEditableTextBlockControl : EditableTextBlockControl
    {
        /// <summary>
        /// Closing the editor only goes ahead when the text parses as a double, so empty or
        /// non-numeric text keeps the editor open.
        /// </summary>
        protected override void HideEditor()
        {
            // prohibits to save an empty string
            if (double.TryParse(textBoxEditText.Text, out _))
            {
                // allow transform to double
                base.HideEditor();
            }
        }
    }
}
