/*
 * Makes a DataGrid check box column commit its cell edit as soon as the box is checked or
 * unchecked, instead of waiting for the cell to lose focus.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common
{
    public class AutoCommitCheckBoxColumn : DataGridCheckBoxColumn
    {
        void checkBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CommitCellEdit(sender as FrameworkElement);
        }

        void checkBox_Checked(object sender, RoutedEventArgs e)
        {
            CommitCellEdit(sender as FrameworkElement);
        }

        /// <summary>
        /// The base column builds the editing check box, and both handlers are attached to each
        /// check box it creates.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            CheckBox checkBox = (CheckBox)base.GenerateEditingElement(cell, dataItem);
            checkBox.Checked += checkBox_Checked;
            checkBox.Unchecked += checkBox_Unchecked;
            return checkBox;
        }
    }
}
