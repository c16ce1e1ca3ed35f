/*
 * Edits a DateTime property through a text box and a popup calendar. Date and DateAsString share
 * the _date field: typed text is parsed into Date, and setting Date sends the value out through
 * SetValue and refreshes the text. ShowCalendar drives the popup. It is toggled by the button and
 * reset when the popup closes or a date is picked.
 */
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;
using System;
using System.Windows;

namespace PrideZa.PropertyGrid.Controls.Controls
{
	/// <summary>
	/// Interaction logic for DatePickerControl.xaml
	/// </summary>
	public partial class DatePickerControl : StandardPGControl<DateTime>
	{
		private DateTime _date;

		public DateTime Date
        {
			get
            {
				return _date;
            }
			set
            {
				// Picking the current date again neither calls SetValue nor raises notifications.
				if(_date != value)
                {
					_date = value;
					this.SetValue(value);
					NotifyPropertyChanged(nameof(DateAsString));
                }
            }
        }

		/// <summary>
		/// This is a plain auto-property, so every writer below raises NotifyPropertyChanged
		/// itself.
		/// </summary>
		public bool ShowCalendar { get; set; } = false;


		public string DateAsString
        {
            get
            {
				// The text follows the current culture's short date pattern.
				return _date.ToShortDateString();
			}
			set
            {
				// Text that does not parse is ignored: _date keeps its value and no notification
				// is raised.
				if( DateTime.TryParse(value, out var date))
                {
					Date = date;
					NotifyPropertyChanged(nameof(Date));
				}
            }
        }

        public DatePickerControl()
		{
			InitializeComponent();
			DataContext = this;
		}

        protected override void OnStateChanged(PropertyPresenterState<DateTime> state)
		{
			base.OnStateChanged(state);
			// The field is written directly so that loading state does not call SetValue and echo
			// the value back; bindings are notified afterwards.
			this._date = state.PropertyValue.SingleValue;
			NotifyPropertyChanged(nameof(Date));
			NotifyPropertyChanged(nameof(DateAsString));
		}

        private void PGButton_Click(object sender, RoutedEventArgs e)
		{
			ShowCalendar = !ShowCalendar;
			NotifyPropertyChanged(nameof(ShowCalendar));
		}

		private void Popup_Closed(object sender, EventArgs e)
		{
			ShowCalendar = false;
			NotifyPropertyChanged(nameof(ShowCalendar));
		}

		private void Calendar_SelectedDatesChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			ShowCalendar = false;
			NotifyPropertyChanged(nameof(ShowCalendar));
		}
	}
}
