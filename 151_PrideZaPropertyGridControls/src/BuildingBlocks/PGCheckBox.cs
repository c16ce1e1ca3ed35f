/*
 * A small check box, fixed at 12x12 and aligned left and centred, with no focus rectangle and with
 * Enter moving focus like a form field. It also registers a settable bool dependency property,
 * IsMouseOver2, that defaults to false.
 */
using PrideZa.PropertyGrid.Types;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGCheckBox : CheckBox
	{
		public static readonly DependencyProperty IsMouseOver2Property =
	DependencyProperty.Register(nameof(IsMouseOver2), typeof(bool), typeof(PGCheckBox), new PropertyMetadata(false));

		public bool IsMouseOver2
		{
			get { return (bool)GetValue(IsMouseOver2Property); }
			set { SetValue(IsMouseOver2Property, value); }
		}

		/// <summary>
		/// The fixed 12x12 size overrides whatever size the template would choose. Setting
		/// FocusVisualStyle to null removes the dashed focus rectangle.
		/// </summary>
		public PGCheckBox()
		{
			Width = 12;
			Height = 12;
			HorizontalAlignment = HorizontalAlignment.Left;
			VerticalAlignment = VerticalAlignment.Center;
			this.FocusVisualStyle = null;
			this.KeyDown += CheckBox_KeyDown;
		}

		private void CheckBox_KeyDown(object sender, KeyEventArgs e)
		{

			if (e.Key == Key.Enter)
			{
				// Only Left Shift reverses direction. Directional Up or Down is tried first, and
				// tab order Previous or Next is used when nothing lies in that direction.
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
