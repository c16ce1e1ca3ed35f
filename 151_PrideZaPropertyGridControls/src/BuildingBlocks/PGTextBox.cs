/*
 * A text box that shows one binding while idle and another while being edited. The DisplayText
 * binding and the Text binding are captured in displayTextBinding and textBinding. Gaining
 * keyboard focus rebinds Text to the edit binding and selects all, and losing focus rebinds Text
 * to the DisplayText binding. Text's metadata is overridden to bind two-way and push to the source
 * on lost focus. The mouse handlers share _wasFocused as in the number box, and Enter moves focus
 * like a form field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGTextBox : TextBox
	{
		/// <summary>
		/// Each change to a non-null DisplayText captures its binding, if it has one, for use in
		/// display mode.
		/// </summary>
		public static readonly DependencyProperty DisplayTextProperty = DependencyProperty.Register("DisplayText", typeof(string), typeof(PGTextBox), new PropertyMetadata(null, OnDisplayTextChanged));

		static PGTextBox()
		{
			// For this type, Text binds two-way and updates its source on LostFocus by default.
			// OnTextChanged is attached so that the first Text binding is captured.
			TextBox.TextProperty.OverrideMetadata(
				typeof(PGTextBox),
				new FrameworkPropertyMetadata(
					System.String.Empty,
					FrameworkPropertyMetadataOptions.BindsTwoWayByDefault |
					FrameworkPropertyMetadataOptions.Journal,
					new PropertyChangedCallback(OnTextChanged),
					coerceValueCallback: null,
					isAnimationProhibited: true,
					defaultUpdateSourceTrigger: UpdateSourceTrigger.LostFocus));
		}

		public PGTextBox()
		{
			this.GotKeyboardFocus += tbValue_GotKeyboardFocus;
			this.KeyDown += tbValue_KeyDown;

			this.PreviewMouseLeftButtonDown += PGTextBox_PreviewMouseLeftButtonDown;
			this.MouseDoubleClick += PGTextBox_MouseDoubleClick;
		}

		/// <summary>
		/// Runs on the second click. It selects all if the box was focused before the pair, and
		/// otherwise places the caret at the clicked character.
		/// </summary>
		private void PGTextBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (sender is TextBox textBox)
			{
				if (_wasFocused)
				{
					textBox.SelectAll();
				}
				else
				{
					// Position kliknutí uživatele
					var clickPosition = e.GetPosition(textBox);

					// Získat index textu na pozici kliknutí
					int charIndex = textBox.GetCharacterIndexFromPoint(clickPosition, snapToText: true);

					// Pokud je kliknutí v rámci textu, nastavíme caret na index
					if (charIndex >= 0)
					{
						textBox.CaretIndex = charIndex;
					}
				}
			}
		}

		/// <summary>
		/// Recorded on the first press of a click sequence. Second presses, with ClickCount 2,
		/// leave it unchanged.
		/// </summary>
		private bool _wasFocused;
		private void PGTextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (sender is TextBox textBox && e.ClickCount == 1)
			{
				_wasFocused = textBox.IsKeyboardFocusWithin;

				if (!_wasFocused)
				{
					// Handling the press keeps the TextBox from putting the caret over the
					// selection made here.
					textBox.Focus();
					e.Handled = true;
					textBox.SelectAll();
				}
			}
		}

		/// <summary>
		/// When the window itself lost activation, logical focus is cleared so that reactivation
		/// does not hand focus back to this box.
		/// </summary>
		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			Window win = Window.GetWindow(this);
			if (win != null && !win.IsActive)
			{
				DependencyObject scope = FocusManager.GetFocusScope(this);
				if (scope != null)
				{
					FocusManager.SetFocusedElement(scope, null);
				}
			}
			base.OnLostKeyboardFocus(e);
		}

		public string DisplayText
		{
			get
			{
				return (string)GetValue(DisplayTextProperty);
			}
			set
			{
				SetValue(DisplayTextProperty, value);
			}
		}
		/// <summary>
		/// Every keyboard focus gain switches to the edit binding and selects all, by whatever
		/// route focus arrived.
		/// </summary>
		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnGotKeyboardFocus(e);
			SwitchBindingToEditMode();
			SelectAll();
		}

		protected override void OnLostFocus(RoutedEventArgs e)
		{
			base.OnLostFocus(e);
			SetBindingToDisplayMode();
		}

		private static void OnDisplayTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue != null)
			{
				PGTextBox textbox = d as PGTextBox;
				textbox?.StoreDisplayTextBinding();
			}
		}

		/// <summary>
		/// Fires on every Text change, including values pushed by whichever binding is active.
		/// StoreTextBinding ignores every call after the first capture.
		/// </summary>
		private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			PGTextBox textbox = (PGTextBox)d;
			textbox.StoreTextBinding();
		}

		/// <summary>
		/// A null binding is skipped. If nothing was captured, Text keeps its current binding.
		/// </summary>
		private void SetTextBinding(Binding b)
		{
			if (b != null)
			{
				SetBinding(TextBox.TextProperty, b);
			}
		}

		/// <summary>
		/// The edit binding is captured before it is replaced, because capturing after the swap
		/// would store the DisplayText binding. For example, with Text bound to a value and
		/// DisplayText to a formatted string, Text shows the formatted string after focus loss and
		/// the value again on the next focus.
		/// </summary>
		private void SetBindingToDisplayMode()
		{
			StoreTextBinding();
			SetTextBinding(displayTextBinding);
		}

		/// <summary>
		/// Overwrites binding only when dp has a binding expression with a parent binding.
		/// Otherwise the earlier reference is kept.
		/// </summary>
		private void StoreBinding(DependencyProperty dp, ref Binding binding)
		{
			BindingExpression be = GetBindingExpression(dp);
			if (be != null)
			{
				var pb = be.ParentBinding;
				if (pb != null)
				{
					binding = pb;
				}
			}
		}

		private void StoreDisplayTextBinding()
		{
			StoreBinding(PGTextBox.DisplayTextProperty, ref displayTextBinding);
		}

		/// <summary>
		/// Captures only once. In display mode, later Text changes come from the DisplayText
		/// binding, and overwriting here would lose the edit binding.
		/// </summary>
		private void StoreTextBinding()
		{
			if (textBinding == null)
			{
				StoreBinding(TextBox.TextProperty, ref textBinding);
			}
		}

		private void SwitchBindingToEditMode()
		{
			SetTextBinding(textBinding);
		}

		/// <summary>
		/// Selects only when focus arrives with Tab or Enter held. OnGotKeyboardFocus also selects
		/// for every route.
		/// </summary>
		void tbValue_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var textBox = sender as TextBox;
			if (textBox != null)
			{
				if (e.KeyboardDevice.IsKeyDown(Key.Tab) || e.KeyboardDevice.IsKeyDown(Key.Enter))
				{
					textBox.SelectAll();
				}
			}
		}

		/// <summary>
		/// Left Shift+Enter moves up or to the previous field, and plain Enter moves down or to the
		/// next. Enter is always consumed.
		/// </summary>
		private void tbValue_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
			{
				if (Keyboard.IsKeyDown(Key.LeftShift))
				{
					if (!this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Up)))
					{
						this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
					}
				}
				else
				{
					if (!this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down)))
					{
						this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
					}
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// Both references stay null until the matching property is first set while bound.
		/// </summary>
		private System.Windows.Data.Binding displayTextBinding;
		private System.Windows.Data.Binding textBinding;
	}
}
