/*
 * Shows a selection as plain text and lays a combo box over it; the combo is visible only while
 * the control has focus, the mouse is over it or the drop-down is open. SelectedItem is the shared
 * state: setting it updates the text and the combo, and a pick in the combo writes back to
 * SelectedItem and pushes the value to its binding source. GoFocus switches between the two views
 * by opacity, and the focus, mouse and enabled handlers call it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace SyneLin.Controls
{
    /// <summary>
    ///     Independence between items and combo
    /// </summary>
	public partial class IndependCombo: ContentControl
	{        
		/// <summary>
		/// True between GotFocus and LostFocus; it keeps MouseLeave from hiding the combo while the
		/// combo holds focus.
		/// </summary>
		private bool myIsFocus = false;
		

		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(IndependCombo), new PropertyMetadata(null, new PropertyChangedCallback(OnSelectedItemChanged)));
		public object SelectedItem
		{
			get { return (object)GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}
		public event RoutedEventHandler OnSelectedObjectChanged = null;
		/// <summary>
		/// The combo is written only when it holds a different item, so a change that came from
		/// myCombo_SelectionChanged does not loop back into it. The event fires on every change,
		/// including a change to null, which also clears the text.
		/// </summary>
		private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			IndependCombo myUserControl = d as IndependCombo;

			if (e.NewValue != null)
            {
				myUserControl.myText.Text = e.NewValue.ToString();
			}
			else
            {
				myUserControl.myText.Text = null;
			}

			// set combo list, did not work with binding
			if (e.NewValue != myUserControl.myCombo.SelectedItem)
            {
				myUserControl.myCombo.SelectedItem = e.NewValue;
			}

			// OnSelectedObjectChanged event
			if(myUserControl.OnSelectedObjectChanged != null)
            {
				myUserControl.OnSelectedObjectChanged(myUserControl, new RoutedEventArgs());
			}
		}

		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(IndependCombo), new PropertyMetadata(null, new PropertyChangedCallback(OnItemsSourceChanged)));
		public IEnumerable ItemsSource
		{
			get { return (IEnumerable)GetValue(ItemsSourceProperty);  }
			set { SetValue(ItemsSourceProperty, value); }
		}
		private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			IndependCombo myUserControl = d as IndependCombo;		
			myUserControl.myCombo.ItemsSource = (IEnumerable)e.NewValue;

			// refresh combo list
			var selectedItem = myUserControl.myCombo.SelectedItem;
			// Clearing and then restoring the selection makes the combo look the item up again in
			// the new source. The text is refreshed only when the combo keeps a non-null item;
			// otherwise the old text stays.
			myUserControl.myCombo.SelectedItem = null;
			myUserControl.myCombo.SelectedItem = selectedItem;
			if (myUserControl.myCombo.SelectedItem != null)
            {			
				myUserControl.myText.Text = myUserControl.myCombo.SelectedItem.ToString();
			}
		}

		public IndependCombo()
		{
			InitializeComponent();
			
			this.myText.Opacity=base.IsEnabled? 1 : 0.6;
		}

		private void ContentControl_Loaded(object sender, RoutedEventArgs e)
		{
			this.GoFocus(false);
		}

		private void ContentControl_LostFocus(object sender, RoutedEventArgs e)
		{
			this.GoFocus(false);
			this.myIsFocus = false;
		}

		private void ContentControl_GotFocus(object sender, RoutedEventArgs e)
		{			
			this.GoFocus(true);
			this.myCombo.Focus();
			this.myIsFocus = true;
		}

		/// <summary>
		/// Opacity is toggled instead of visibility, so the hidden combo stays in layout and still
		/// receives mouse and focus events.
		/// </summary>
		private void GoFocus(bool focus)
		{
			if (focus)
			{
				this.myCombo.Opacity = 1;
				this.myBorder.Opacity = 0;
			}
			else
			{
				this.myBorder.Opacity = 1;
				this.myCombo.Opacity = 0;
			}			
		}

		private void myCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Only the first added item is taken, so a change that only removes items leaves
			// SelectedItem as it was. UpdateSource pushes the value even to bindings whose trigger
			// would not update the source by itself.
			if (e.AddedItems.Count > 0)
			{
				this.SelectedItem = e.AddedItems[0];
				var x = this.GetBindingExpression(IndependCombo.SelectedItemProperty);
				 if(x != null)
                {
					x.UpdateSource();					
				}				
			}
		}

		private void ContentControl_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.GoFocus(true);
		}

		private void ContentControl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (!myCombo.IsDropDownOpen && !myIsFocus)
            {
				this.GoFocus(false);
			}
		}

		private void ContentControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// The control returns to the text view only when it is being disabled. The text is
			// dimmed to 0.6 opacity while disabled, as in the constructor.
			if ((Boolean)e.OldValue == true)
			{
				this.GoFocus(false);
			}			
			this.myText.Opacity = (Boolean)e.NewValue ? 1 : 0.6;
		}
	}
}
