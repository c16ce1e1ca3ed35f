/*
 * A selector control with no behavior of its own; its look comes from a theme style keyed to this
 * type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GALVENO.UI.Common.Controls
{
    public class NationalAnnexControl : Selector
    {
        static NationalAnnexControl()
        {
            // Without this override, style lookup would use the key inherited from a base class
            // instead of this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NationalAnnexControl), new FrameworkPropertyMetadata(typeof(NationalAnnexControl)));
        }
    }
}
