/*
 * Defines a header-and-content control whose header colours, minimum header height, content margin
 * and list of action items are dependency properties for its theme template to bind to. Beyond
 * registering those properties, the class only gives each instance its own action list.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SyneLin.Controls
{
    /// <summary>
    /// panel with header
    /// </summary>
    public class HeaderedPanel : HeaderedContentControl
	{
		public static readonly DependencyProperty ActionItemsSourceProperty;
		public static readonly DependencyProperty ContentMarginProperty;
		public static readonly DependencyProperty HeaderBackgroundProperty;
		public static readonly DependencyProperty HeaderForegroundProperty;
		public static readonly DependencyProperty MinHeaderHeightProperty;
		public static readonly DependencyProperty ActionsVisibilityProperty;
		static HeaderedPanel()
		{
			// Registered without metadata, so the default would be null; the constructor supplies
			// the actual collection.
			ActionItemsSourceProperty = DependencyProperty.Register("ActionItemsSource", typeof(ObservableCollection<object>), typeof(HeaderedPanel));
			// With no metadata, the default is a Thickness of zero on all sides.
			ContentMarginProperty = DependencyProperty.Register("ContentMargin", typeof(Thickness), typeof(HeaderedPanel));
			// Headers default to black text on a white background.
			HeaderBackgroundProperty = DependencyProperty.Register("HeaderBackground", typeof(Brush), typeof(HeaderedPanel), new PropertyMetadata(Brushes.White));
			HeaderForegroundProperty = DependencyProperty.Register("HeaderForeground", typeof(Brush), typeof(HeaderedPanel), new PropertyMetadata(Brushes.Black));
			// The default must be written as 0d. A plain integer 0 would not match the double
			// property type, and registration would fail.
			MinHeaderHeightProperty = DependencyProperty.Register("MinHeaderHeight", typeof(double), typeof(HeaderedPanel), new PropertyMetadata(0d));
			ActionsVisibilityProperty = DependencyProperty.Register("ActionsVisibility", typeof(Visibility), typeof(HeaderedPanel), new PropertyMetadata(Visibility.Visible));
			// Makes implicit styling look for a style keyed by HeaderedPanel instead of the base
			// control's.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(HeaderedPanel), new FrameworkPropertyMetadata(typeof(HeaderedPanel)));
		}
		public HeaderedPanel()
		{
			// Each panel gets its own collection set locally here, so adding actions to one panel
			// never shows up on another. Assigning ActionItemsSource later replaces this instance.
			SetValue(ActionItemsSourceProperty, new ObservableCollection<Object>());
		}
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		public ObservableCollection<Object> ActionItemsSource
		{
			get
			{
				return (ObservableCollection<Object>)GetValue(ActionItemsSourceProperty);
			}
			set
			{
				SetValue(ActionItemsSourceProperty, value);
			}
		}
		public Visibility ActionsVisibility
		{
			get
			{
				return (Visibility)GetValue(ActionsVisibilityProperty);
			}
			set
			{
				SetValue(ActionsVisibilityProperty, value);
			}
		}
		public Thickness ContentMargin
		{
			get
			{
				return (Thickness)GetValue(ContentMarginProperty);
			}
			set
			{
				SetValue(ContentMarginProperty, value);
			}
		}
		public Brush HeaderBackground
		{
			get
			{
				return (Brush)GetValue(HeaderBackgroundProperty);
			}
			set
			{
				SetValue(HeaderBackgroundProperty, value);
			}
		}
		public Brush HeaderForeground
		{
			get
			{
				return (Brush)GetValue(HeaderForegroundProperty);
			}
			set
			{
				SetValue(HeaderForegroundProperty, value);
			}
		}
		public double MinHeaderHeight
		{
			get
			{
				return (double)GetValue(MinHeaderHeightProperty);
			}
			set
			{
				SetValue(MinHeaderHeightProperty, value);
			}
		}
	}
}
