/*
 * A combo box with an IsValid dependency property that defaults to true. Enter moves focus to the
 * neighbouring field, and Left Shift reverses the direction.
 */
using PrideZa.PropertyGrid.Types;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGCombobox : ComboBox
	{
		/// <summary>
		/// Defaults to true, so a combo box counts as valid until a consumer sets it to false.
		/// </summary>
		public static readonly DependencyProperty IsValidProperty =
			DependencyProperty.Register(nameof(IsValid), typeof(bool), typeof(PGCombobox), new PropertyMetadata(true));

		public bool IsValid
		{
			get { return (bool)GetValue(IsValidProperty); }
			set { SetValue(IsValidProperty, value); }
		}

		public PGCombobox()
		{
			VerticalAlignment = VerticalAlignment.Center;
			this.FocusVisualStyle = null;
			this.KeyDown += cbValue_KeyDown;
		}

		private void cbValue_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
			{
				// Enter is always marked handled. Right Shift is not tested, so Right Shift+Enter
				// moves forward.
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
	}
}
