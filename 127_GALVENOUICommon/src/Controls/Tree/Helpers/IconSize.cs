/*
 * Enumerates two icon sizes, 12x12 and 16x16.
 */
namespace GALVENO.UI.Common.Controls.Tree.Helpers
{
    public enum IconSize
    {
        XS12x12,
        S16x16
    }
}
