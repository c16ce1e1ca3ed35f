/*
 * Shows and edits an Integers value as text through IntegersHelper. The display text and the edit
 * text are built the same way from the unwrapped record, and the edited text is parsed back into a
 * new value.
 */
using GALVENO.Common;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Interaction logic for WsIntegersControl.xaml
	/// </summary>
	public partial class WsIntegersControl : WsLibPGSimpleControl<Integers>
	{

		#region Protected Methods

		protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			// Gives the text box an automation id that is based on the current property state.
			SetAutomationID(state, tbValue);
		}

		#endregion

		public WsIntegersControl ()
		{
			InitializeComponent ();
			DataContext = this;
		}

		#region Overrides of PGSimpleControl<Integers>

		protected override Integers GetCurrentValue()
		{
			// Parses whatever text the user entered, so the parsing rules of
			// IntegersHelper.FromString decide what input is accepted.
			return IntegersHelper.FromString(EditValue);
		}

		protected override string GetDisplayValue()
		{
			var integers = Unwrap<Integers>(_data);
			// When the record cannot be unwrapped, a null string is returned.
			if (integers == null)
				return null;
			return IntegersHelper.ToMyString(integers);
		}

		protected override string GetEditValue()
		{
			var integers = Unwrap<Integers>(_data);
			if (integers == null)
				return null;
			return IntegersHelper.ToMyString(integers);
		}

		#endregion
	}
}
