using System.Windows;
using System.Windows.Media;

namespace GALVENO.UI.Common.Controls.Tree.Extensions;

/// <summary>
/// Extension methods pro práci s VisualTree
/// </summary>
public static class VisualTreeHelperExtensions
{
    /// <summary>
    /// Najde parent komponenta daného typu ve VisualTree
    /// </summary>
    /// <typeparam name="T">Typ hledaného parentu</typeparam>
    /// <param name="child">Child komponenta</param>
    /// <returns>První parent daného typu nebo null</returns>
    public static T? FindParentOfType<T>(this DependencyObject child)
        where T : DependencyObject
    {
        // The search starts at the child itself, so a child that is already of type T is returned
        // as it is.
        DependencyObject? parent = child;
        while (parent != null && parent is not T)
        {
            parent = VisualTreeHelper.GetParent(parent);
        }

        // Returns null when the root is reached without a match, and also when the child is null.
        return parent as T;
    }
}
