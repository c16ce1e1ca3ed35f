using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GALVENO.UI.Common.Controls;

public class DesignCodeControl : Selector
{
    static DesignCodeControl()
    {
        // Makes WPF look up the default template by this type instead of Selector's.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(DesignCodeControl), new FrameworkPropertyMetadata(typeof(DesignCodeControl)));
    }
	/// <summary>
	/// Initializes a new instance of the DesignCodeControl class.
	/// </summary>
	public DesignCodeControl()
	{
	}

}
