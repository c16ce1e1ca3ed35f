/*
 * Binds a string property to a text control. State loading fills the _value field, showing the
 * shared MultipleValues text when the selected items differ, and edits through Value are passed to
 * SetValue.
 */
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Controls.Properties;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Controls.Controls
{
	/// <summary>
	/// Interaction logic for PlainTextControl.xaml
	/// </summary>
	public partial class PlainTextControl : StandardPGControl<string>
	{
		private string _value;
		public string Value
		{
			get { return _value; }
			set
			{
				// Text equal to the current field is not sent.
				if (_value != value)
				{
					SetValue(value);
				}
			}
		}


		public PlainTextControl() : base()
		{
			InitializeComponent();
			DataContext = this;
		}

		protected override void OnStateChanged(PropertyPresenterState<string> state)
		{
			base.OnStateChanged(state);
			UpdateValue(state.PropertyValue);
		}

        protected void UpdateValue(PropertyValue<string> value)
		{
			_value = (value.IsMixedValues) ? PrideZa.PropertyGrid.Controls.Properties.Resources.MultipleValues : value.SingleValue;
			NotifyPropertyChanged(nameof(Value));
		}
	}
}
