/*
 * Holds a module button's name, test id, enabled state, text, command and command parameter as
 * dependency properties, so each can be bound from XAML. The code only stores these values; how
 * they are shown and used depends on the control's XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PrideZa.Launcher.Controls
{
	/// <summary>
	/// Interaction logic for ModuleButton.xaml
	/// </summary>
	public partial class ModuleButton : UserControl
	{
		public static readonly DependencyProperty ModuleNameProperty =
			DependencyProperty.Register(nameof(ModuleName), typeof(string), typeof(ModuleButton));
		public string ModuleName
		{
			get => (string)GetValue(ModuleNameProperty);
			set => SetValue(ModuleNameProperty, value);
		}

		public static readonly DependencyProperty TestIdProperty =
			DependencyProperty.Register(nameof(TestId), typeof(string), typeof(ModuleButton));
		public string TestId
		{
			get => (string)GetValue(TestIdProperty);
			set => SetValue(TestIdProperty, value);
		}

		/// <summary>
		/// No metadata is given, so the value defaults to false and the button stays disabled until
		/// it is set or bound.
		/// </summary>
		public static readonly DependencyProperty IsButtonEnabledProperty =
			DependencyProperty.Register(nameof(IsButtonEnabled), typeof(bool), typeof(ModuleButton));
		public bool IsButtonEnabled
		{
			get => (bool)GetValue(IsButtonEnabledProperty);
			set => SetValue(IsButtonEnabledProperty, value);
		}

		public static readonly DependencyProperty DisplayTextProperty =
			DependencyProperty.Register(nameof(DisplayText), typeof(string), typeof(ModuleButton));

		public string DisplayText
		{
			get => (string)GetValue(DisplayTextProperty);
			set => SetValue(DisplayTextProperty, value);
		}

		/// <summary>
		/// Defaults to null. CommandParameter is kept separately as a plain object and is passed
		/// along with it.
		/// </summary>
		public static readonly DependencyProperty CommandProperty =
			DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(ModuleButton));
		public ICommand Command
		{
			get => (ICommand)GetValue(CommandProperty);
			set => SetValue(CommandProperty, value);
		}

		public static readonly DependencyProperty CommandParameterProperty =
			DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(ModuleButton));
		public object CommandParameter
		{
			get => GetValue(CommandParameterProperty);
			set => SetValue(CommandParameterProperty, value);
		}

		public ModuleButton()
		{
			InitializeComponent();
		}
	}
}
