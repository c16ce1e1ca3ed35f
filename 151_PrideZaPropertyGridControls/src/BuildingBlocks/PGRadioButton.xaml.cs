/*
 * A radio button whose content comes from its XAML file. It has a key handler that moves focus on
 * Enter like the other property grid fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	/// <summary>
	/// Interaction logic for PGRadioButton.xaml
	/// </summary>
	public partial class PGRadioButton : RadRadioButton
	{
		public PGRadioButton()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Enter with Left Shift tries directional Up, then tab order Previous. Without Shift it
		/// tries Down, then Next. The key is marked handled either way, so Enter does not reach the
		/// button's own key handling.
		/// </summary>
		private void RadioButton_KeyDown(object sender, KeyEventArgs e)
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
	}
}
