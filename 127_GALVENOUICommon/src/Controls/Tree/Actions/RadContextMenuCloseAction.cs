/*
 * Closes the RadContextMenu that contains the element this action is attached to by walking its
 * visual parents upward; when no ancestor is a RadContextMenu, nothing happens.
 */
using System.Windows;
using System.Windows.Media;
using Microsoft.Xaml.Behaviors;
using Telerik.Windows.Controls;

namespace GALVENO.UI.Common.Controls.Tree.Actions;

public sealed class RadContextMenuCloseAction : TriggerAction<DependencyObject>
{
    protected override void Invoke(object parameter)
    {
        RadContextMenu cm = null;
        for (DependencyObject obj = this.AssociatedObject; obj != null && cm == null; obj = VisualTreeHelper.GetParent(obj))
        {
            if (obj is RadContextMenu menu)
            {
                cm = menu;
            }
        }

        if (cm != null)
        {
            cm.IsOpen = false;
        }
    }
}
