/*
 * Chooses how a tree item's icon is shown when the bound item is a CommonTreeItemImageType value:
 * RunningProcess gets the animated progress bar template, every other value gets the image
 * template, and non-enum items fall back to the base selector.
 */
using System.Windows;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;
using System.Windows.Controls;

namespace GALVENO.UI.Common.Controls.Tree.DataTemplates;

public class TreeItemIconDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate CircularProgressBarDataTemplate { get; set; }

    public DataTemplate ImageFromCommonTreeItemImageTypeDataTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        if (item is CommonTreeItemImageType type)
        {
            //is indeterminate, so preselect animated indeterminate progressbar
            if (type == CommonTreeItemImageType.RunningProcess)
            {
                return this.CircularProgressBarDataTemplate;
            }

            return this.ImageFromCommonTreeItemImageTypeDataTemplate;
        }

        return base.SelectTemplate(item, container);
    }
}
