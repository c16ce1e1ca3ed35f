/*
 * Code-behind for a dialog button bar. A Buttons dependency property, defaulting to Close, holds
 * which DialogButtons set the control was given. Each inner button's click handler raises one of
 * four routed events on the control itself. A host can therefore handle OkClick, YesClick, NoClick
 * or CloseClick on this control without touching the inner buttons.
 */
using System.Windows;
using GALVENO.UI.Common.Dialogs.Views;

namespace GALVENO.UI.Common.Dialogs.Views.Controls
{
	/// <summary>
	/// Interaction logic for DialogButtonsControl.xaml.
	/// </summary>
	public partial class DialogButtonsControl
	{
		public static readonly DependencyProperty ButtonsProperty = DependencyProperty.Register(
			nameof(Buttons),
			typeof(DialogButtons),
			typeof(DialogButtonsControl),
			new PropertyMetadata(DialogButtons.Close));

		/// <summary>
		/// Direct routing means only handlers attached to this control receive the event; it does
		/// not bubble to ancestors the way Button.Click does.
		/// </summary>
		public static readonly RoutedEvent OkClickEvent = EventManager.RegisterRoutedEvent(
			nameof(OkClick), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(DialogButtonsControl));
		public static readonly RoutedEvent YesClickEvent = EventManager.RegisterRoutedEvent(
			nameof(YesClick), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(DialogButtonsControl));
		public static readonly RoutedEvent NoClickEvent = EventManager.RegisterRoutedEvent(
			nameof(NoClick), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(DialogButtonsControl));
		public static readonly RoutedEvent CloseClickEvent = EventManager.RegisterRoutedEvent(
			nameof(CloseClick), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(DialogButtonsControl));

		public DialogButtonsControl()
		{
			this.InitializeComponent();
		}

		public DialogButtons Buttons
		{
			get
			{
				return (DialogButtons)this.GetValue(ButtonsProperty);
			}

			set
			{
				this.SetValue(ButtonsProperty, value);
			}
		}

		/// <summary>
		/// The add and remove accessors store handlers in the routed event system rather than in a
		/// delegate field, and those are the handlers that RaiseEvent calls in the click methods.
		/// </summary>
		public event RoutedEventHandler OkClick
		{
			add { this.AddHandler(OkClickEvent, value); }
			remove { this.RemoveHandler(OkClickEvent, value); }
		}

		public event RoutedEventHandler YesClick
		{
			add { this.AddHandler(YesClickEvent, value); }
			remove { this.RemoveHandler(YesClickEvent, value); }
		}

		public event RoutedEventHandler NoClick
		{
			add { this.AddHandler(NoClickEvent, value); }
			remove { this.RemoveHandler(NoClickEvent, value); }
		}

		public event RoutedEventHandler CloseClick
		{
			add { this.AddHandler(CloseClickEvent, value); }
			remove { this.RemoveHandler(CloseClickEvent, value); }
		}

		/// <summary>
		/// Raises a new OkClick whose source is this control rather than forwarding the inner
		/// button's arguments. The original Click is not marked handled, so it keeps bubbling as
		/// usual.
		/// </summary>
		private void OkButton_Click(object sender, RoutedEventArgs e)
		{
			this.RaiseEvent(new RoutedEventArgs(OkClickEvent));
		}

		private void YesButton_Click(object sender, RoutedEventArgs e)
		{
			this.RaiseEvent(new RoutedEventArgs(YesClickEvent));
		}

		private void NoButton_Click(object sender, RoutedEventArgs e)
		{
			this.RaiseEvent(new RoutedEventArgs(NoClickEvent));
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			this.RaiseEvent(new RoutedEventArgs(CloseClickEvent));
		}
	}
}
