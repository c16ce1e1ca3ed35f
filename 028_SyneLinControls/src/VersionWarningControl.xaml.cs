/*
 * Shows a version warning whose items come from the Contents dependency property and reports the
 * user's choice through two events. The handlers wired in XAML, Button_Click and Button_Click_1,
 * raise ContinueClicked and CancelClicked with this control as sender; the control takes no
 * further action, so the subscriber decides what continuing or cancelling does.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using GALVENO.BasicTypes;

namespace SyneLin.Controls
{
    /// <summary>
    /// Interaction logic for VersionWarningControl.xaml
    /// </summary>
    public partial class VersionWarningControl : System.Windows.Controls.UserControl
	{
		public static readonly DependencyProperty ContentsProperty = DependencyProperty.Register("Contents", typeof(IEnumerable<object>), typeof(VersionWarningControl));
		
		public VersionWarningControl()
		{
			InitializeComponent();
		}

        public IEnumerable<object> Contents
		{
			get 
			{ 
				return (IEnumerable<object>)this.GetValue(ContentsProperty);
			}
			
			set 
			{ 
				this.SetValue(ContentsProperty, value);
			}
		}
		public event EventHandler ContinueClicked;
		public event EventHandler CancelClicked;

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			if (ContinueClicked != null)
				ContinueClicked(this, EventArgs.Empty);
		}

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			if (CancelClicked != null)
				CancelClicked(this, EventArgs.Empty);
		}
	}
}
