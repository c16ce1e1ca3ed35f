/*
 * Code-behind for a dialog icon control that exposes one DialogType dependency property, which
 * defaults to Information when no value is set.
 */
using System.Windows;
using GALVENO.UI.Common.Dialogs.Views;

namespace GALVENO.UI.Common.Dialogs.Views.Controls
{
	/// <summary>
	/// Interaction logic for DialogIconControl.xaml.
	/// </summary>
	public partial class DialogIconControl
	{
		/// <summary>
		/// As a dependency property, the value can come from a binding, a style or a XAML
		/// attribute, not only from code.
		/// </summary>
		public static readonly DependencyProperty DialogTypeProperty = DependencyProperty.Register(
		 nameof(DialogType),
		 typeof(DialogType),
		 typeof(DialogIconControl),
		 new PropertyMetadata(DialogType.Information));

		public DialogIconControl()
		{
			this.InitializeComponent();
		}

		public DialogType DialogType
		{
			get
			{
				return (DialogType)this.GetValue(DialogTypeProperty);
			}

			set
			{
				this.SetValue(DialogTypeProperty, value);
			}
		}
	}
}
