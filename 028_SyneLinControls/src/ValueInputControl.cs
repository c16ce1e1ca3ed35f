/*
 * TextBox subclass whose key-up preview override only calls the base, so it behaves like a plain
 * TextBox.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.Windows.Input;
using GALVENO.UI.Common;
using GALVENO.BasicTypes;
using Sentry.Protocol;

namespace SyneLin.Controls
{
	public class ValueInputControl : TextBox 
	{
		protected override void OnPreviewKeyUp (System.Windows.Input.KeyEventArgs e)
		{
			base.OnPreviewKeyUp (e);
		}

	}

}
