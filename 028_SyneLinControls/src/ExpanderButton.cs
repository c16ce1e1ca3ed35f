/*
 * Implements a clickable expander toggle whose nullable IsChecked value drives the
 * Checked/Unchecked and Focused/Unfocused visual states. Every IsChecked change, whether from a
 * click, a binding or code, runs UpdateStates through the registered callback, and focus changes
 * and template application call it too. A click flips the value, raises the matching CLR event,
 * and then does the base Click handling. Setting IsChecked from code raises neither event.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using GALVENO.UI;

namespace SyneLin.Controls
{
    /// <summary>
    /// expander button for IExpander combination
    /// </summary>
	[TemplateVisualState(Name = "Checked", GroupName = "CheckStates")]
	[TemplateVisualState(Name = "Unchecked", GroupName = "CheckStates")]
	public class ExpanderButton : ButtonBase, IExpanderButton
	{
		public static readonly DependencyProperty IsCheckedProperty;
		[Category("Behavior")]
		public event RoutedEventHandler Checked;
		[Category("Behavior")]
		public event RoutedEventHandler Unchecked;
		public ExpanderButton()
		{
			DefaultStyleKey = typeof(ExpanderButton);
			IsTabStop = true;
		}
		[Category("Appearance")]
		[System.ComponentModel.TypeConverter(typeof(NullableBoolConverter))]
		public bool? IsChecked
		{
			get
			{
				return (bool?)GetValue(IsCheckedProperty);
			}
			set
			{
				SetValue(IsCheckedProperty, value);
			}
		}
		public override void OnApplyTemplate()
		{
			UpdateStates(false);
		}
		protected override void OnClick()
		{
			// Null and false both become true, and true becomes false. Setting the property here
			// already runs UpdateStates through the change callback, before either event is
			// raised.
			this.IsChecked = IsChecked.HasValue ? !IsChecked.Value : true;
			if (IsChecked.Value)
			{
				this.NotifyChecked();
			}
			else
			{
				this.NotifyUnchecked();
			}
			base.OnClick();
		}
		protected override void OnGotFocus(RoutedEventArgs e)
		{
			base.OnGotFocus(e);
			UpdateStates(true);
		}
		protected override void OnLostFocus(RoutedEventArgs e)
		{
			base.OnLostFocus(e);
			UpdateStates(true);
		}
		/// <summary>
		/// The cast assumes the owner is an ExpanderButton, which holds because the property is
		/// registered only for this type.
		/// </summary>
		private static void IsCheckedChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var btn = obj as ExpanderButton;
			btn.UpdateStates(true);
		}
		private void NotifyChecked()
		{
			if (Checked != null)
			{
				this.Checked(this, new RoutedEventArgs());
			}
		}
		private void NotifyUnchecked()
		{
			if (Unchecked != null)
			{
				this.Unchecked(this, new RoutedEventArgs());
			}
		}
		/// <summary>
		/// A null value shows the same Unchecked state as false. The focus state is set after the
		/// check state on every call.
		/// </summary>
		private void UpdateStates(bool useTransitions)
		{
			if (IsChecked.HasValue)
			{
				if (IsChecked.Value)
				{
					VisualStateManager.GoToState(this, "Checked", useTransitions);
				}
				else
				{
					VisualStateManager.GoToState(this, "Unchecked", useTransitions);
				}
			}
			else
			{
				VisualStateManager.GoToState(this, "Unchecked", useTransitions);
			}
			if (this.IsFocused)
			{
				VisualStateManager.GoToState(this, "Focused", useTransitions);
			}
			else
			{
				VisualStateManager.GoToState(this, "Unfocused", useTransitions);
			}
		}
		static ExpanderButton()
		{
			// The default is false, not null, so a new button starts unchecked.
			IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ExpanderButton), new PropertyMetadata(false, new PropertyChangedCallback(IsCheckedChangedCallback)));
		}
	}
}
