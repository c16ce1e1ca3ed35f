/*
 * A single-line numeric text box that never changes the number itself. The mouse wheel, the arrow
 * keys and the template's up and down buttons become StepApplicationRequested events for a
 * listener to apply. Every path goes through RaiseStepsIfEnabled, which drops a step whose
 * direction flag is false, and both flags default to false. Holding Alt marks a step as large. The
 * mouse handlers share _wasFocused: a first click on an unfocused box focuses it and selects all,
 * and a following double click selects all or places the caret.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	/// <summary>
	/// Carries the step direction and whether the step is large. It derives from RoutedEventArgs
	/// but travels through the plain CLR event StepApplicationRequested, not through the element
	/// tree.
	/// </summary>
	public class NumberStepRequestEventArgs : RoutedEventArgs
	{
		public StepsAction Action { get; }
		public bool IsLarge { get; }
		public NumberStepRequestEventArgs(StepsAction action, bool large = false)
		{
			Action = action;
			IsLarge = large;
		}
	}

	public class PGNumberBox : TextBox
	{
		/// <summary>
		/// Both direction flags default to false, so no step request is raised until a consumer
		/// enables that direction.
		/// </summary>
		public static readonly DependencyProperty IncreaseEnabledProperty =
		DependencyProperty.Register(nameof(IncreaseEnabled), typeof(bool), typeof(PGNumberBox), new PropertyMetadata(false));
		public static readonly DependencyProperty DecreaseEnabledProperty =
			DependencyProperty.Register(nameof(DecreaseEnabled), typeof(bool), typeof(PGNumberBox), new PropertyMetadata(false));

		public static readonly DependencyProperty ShowUpDownButtonsProperty =
			DependencyProperty.Register(nameof(ShowUpDownButtons), typeof(bool), typeof(PGNumberBox), new PropertyMetadata(false));

		/// <summary>
		/// Defaults to true. The wheel still needs keyboard focus and the matching direction flag.
		/// </summary>
		public static readonly DependencyProperty MouseWheelStepsEnabledProperty =
			DependencyProperty.Register(nameof(MouseWheelStepsEnabled), typeof(bool), typeof(PGNumberBox), new PropertyMetadata(true));
		public static readonly DependencyProperty IsValidProperty =
			DependencyProperty.Register(nameof(IsValid), typeof(bool), typeof(PGNumberBox), new PropertyMetadata(true));

		/// <summary>
		/// Mirrors IsKeyboardFocused into a settable dependency property. The constructor seeds it
		/// and rootEl_IsKeyboardFocusedChanged keeps it current.
		/// </summary>
		public static readonly DependencyProperty IsKeyboardFocused2Property =
			DependencyProperty.Register(nameof(IsKeyboardFocused2), typeof(bool), typeof(PGNumberBox), new PropertyMetadata(false));

		/// <summary>
		/// Raised only from RaiseStepsIfEnabled. With no subscriber, the request is dropped
		/// silently.
		/// </summary>
		public event EventHandler<NumberStepRequestEventArgs>? StepApplicationRequested;
		public bool IncreaseEnabled
		{
			get { return (bool)GetValue(IncreaseEnabledProperty); }
			set { SetValue(IncreaseEnabledProperty, value); }
		}
		public bool DecreaseEnabled
		{
			get { return (bool)GetValue(DecreaseEnabledProperty); }
			set { SetValue(DecreaseEnabledProperty, value); }
		}

		public bool ShowUpDownButtons
		{
			get { return (bool)GetValue(ShowUpDownButtonsProperty); }
			set { SetValue(ShowUpDownButtonsProperty, value); }
		}

		public bool MouseWheelStepsEnabled
		{
			get { return (bool)GetValue(MouseWheelStepsEnabledProperty); }
			set { SetValue(MouseWheelStepsEnabledProperty, value); }
		}

		public bool IsValid
		{
			get { return (bool)GetValue(IsValidProperty); }
			set { SetValue(IsValidProperty, value); }
		}

		public bool IsKeyboardFocused2
		{
			set { SetValue(IsKeyboardFocused2Property, value); }

		}

		/// <summary>
		/// PreviewKeyDown is used so that Enter and the arrow keys are seen before the TextBox's
		/// own key handling.
		/// </summary>
		public PGNumberBox()
		{
			this.GotKeyboardFocus += tbValue_GotKeyboardFocus;

			this.PreviewMouseLeftButtonDown += PGNumberBox_PreviewMouseLeftButtonDown;
			this.MouseDoubleClick += PGNumberBox_MouseDoubleClick;
			this.IsKeyboardFocusedChanged += rootEl_IsKeyboardFocusedChanged;
			this.MouseWheel += TextBox_MouseWheel;
			this.PreviewKeyDown += rootEl_PreviewKeyDown;
			IsKeyboardFocused2 = this.IsKeyboardFocused;
		}

		/// <summary>
		/// Runs on the second click. If the box had focus before the click pair, all text is
		/// selected. Otherwise the select-all from the first click is replaced by a caret at the
		/// clicked character.
		/// </summary>
		private void PGNumberBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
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
		/// Set on the first press of a click sequence and read by the double-click handler. The
		/// second press has ClickCount 2, so it leaves the value untouched.
		/// </summary>
		private bool _wasFocused;
		private void PGNumberBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (sender is TextBox textBox && e.ClickCount == 1)
			{
				var clickPosition = e.GetPosition(textBox);

				// Pokud chceme neblokovat tlačítka nahoru/dolů v numeric boxu
				if (ShowUpDownButtons && textBox.ActualWidth - clickPosition.X <= 20) // 20 je zde šířka vašich tlačítek nahoru/dolů
				{
					// Clicks on the up/down strip pass through untouched. For example, with
					// ActualWidth 120 a press at X 105 leaves 15, which is within 20, so the
					// button gets the click and _wasFocused keeps its old value.
					return;
				}

				_wasFocused = textBox.IsKeyboardFocusWithin;

				if (!_wasFocused)
				{
					// Marking the press handled stops the TextBox from moving the caret and
					// collapsing the selection made here. A press on an already focused box gets
					// normal caret placement.
					textBox.Focus();
					e.Handled = true;
					textBox.SelectAll();
				}
			}
		}

		/// <summary>
		/// When focus leaves because the window was deactivated, the scope's logical focus is
		/// cleared. WPF then does not hand keyboard focus back to this box on reactivation, which
		/// would select all again.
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

		/// <summary>
		/// The template parts are optional. A template without PART_UpButton or PART_DownButton has
		/// no clickable steps, while the wheel and keys still work.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			var upButton = this.Template.FindName("PART_UpButton", this) as Button;
			if (upButton != null)
			{
				upButton.Click += NumberControlUpButton_Click;
			}

			var downButton = this.Template.FindName("PART_DownButton", this) as Button;
			if (downButton != null)
			{
				downButton.Click += NumberControlDownButton_Click;
			}
		}


		/// <summary>
		/// Selects all text whenever keyboard focus arrives, whatever route brought it.
		/// </summary>
		void tbValue_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var textBox = sender as TextBox;
			if (textBox != null)
				textBox.SelectAll();
		}

		/// <summary>
		/// The single gate for every step source. For example, Increase while IncreaseEnabled is
		/// false returns without raising, while Decrease with DecreaseEnabled true raises with the
		/// given large flag.
		/// </summary>
		private void RaiseStepsIfEnabled(StepsAction action, bool large = false)
		{
			//skip if focused is disabled
			if ((action == StepsAction.Increase && !IncreaseEnabled) || (action == StepsAction.Decrease && !DecreaseEnabled))
				return;

			StepApplicationRequested?.Invoke(this, new NumberStepRequestEventArgs(action, large));
		}

		private void TextBox_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			// Acts only while this box has keyboard focus, so scrolling over an unfocused box does
			// nothing. A negative Delta, such as -120, means Decrease, and either Alt key makes
			// the step large.
			if (MouseWheelStepsEnabled && IsKeyboardFocused && e.Delta != 0)
			{
				bool large = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);
				RaiseStepsIfEnabled(e.Delta < 0 ? StepsAction.Decrease : StepsAction.Increase, large);
			}
		}

		/// <summary>
		/// Alt is read at click time, so Alt+click asks for a large increase.
		/// </summary>
		private void NumberControlUpButton_Click(object sender, RoutedEventArgs e)
		{
			bool large = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);
			RaiseStepsIfEnabled(StepsAction.Increase, large);
		}

		/// <summary>
		/// This mirrors the up button: Alt at click time asks for a large decrease.
		/// </summary>
		private void NumberControlDownButton_Click(object sender, RoutedEventArgs e)
		{
			bool large = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);
			RaiseStepsIfEnabled(StepsAction.Decrease, large);
		}

		private void rootEl_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// With Alt as the only modifier, WPF reports arrows as a system key, so the real key
			// is read from SystemKey. Alt+Up and Alt+Down are always large steps. Returning here
			// keeps Alt combinations out of the Enter handling below.
			if (e.KeyboardDevice.Modifiers == ModifierKeys.Alt)
			{
				switch (e.SystemKey)
				{
					case Key.Up:
					RaiseStepsIfEnabled(StepsAction.Increase, large: true);
					break;
					case Key.Down:
					RaiseStepsIfEnabled(StepsAction.Decrease, large: true);
					break;
				}

				return;
			}

			// Handle key presses when the numeric box has focus
			switch (e.Key)
			{
				case Key.Enter:
				// The Enter key moves the focus to the next control
				{
					// Only Left Shift reverses direction. Directional Up or Down is tried first,
					// falling back to tab order Previous or Next.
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
				}

				// Enter is consumed, while Up and Down below are left unhandled after raising a
				// small step.
				e.Handled = true;
				break;
				case Key.Up:
				RaiseStepsIfEnabled(StepsAction.Increase, large: false);
				break;
				case Key.Down:
				RaiseStepsIfEnabled(StepsAction.Decrease, large: false);
				break;
			}
		}

		/// <summary>
		/// Keeps IsKeyboardFocused2 equal to the built-in flag after every focus change.
		/// </summary>
		private void rootEl_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			IsKeyboardFocused2 = this.IsKeyboardFocused;
		}
	}
}
