/*
 * Shows and edits a NumberGroups value as text, converting in both directions through
 * NumberGroupsHelper and the unit converter inherited from the base control.
 */
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.DataAccess;
using System.ComponentModel.Composition;
using PrideZa.PropertyGrid.Controls;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using System.Windows;
using PrideZa.PropertyGrid.Controls.Dialog;
using PrideZa.PropertyGrid.Toolkit.Units;
using CM = SyneLin.OpenModel.CrossSection;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Interaction logic for WsNumberGroupsControl.xaml
	/// </summary>
	public partial class WsNumberGroupsControl : WsLibPGSimpleControl<NumberGroups>
	{
		public WsNumberGroupsControl() : base()
		{
			InitializeComponent();
			DataContext = this;
		}

		protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			// Gives the text box an automation id derived from the property state.
			SetAutomationID(state, this.tbValue);
		}

		/// <summary>
		/// Parsing uses the same "defaultNoFormat" option as GetEditValue, so text produced for
		/// editing reads back into the same kind of value.
		/// </summary>
		protected override NumberGroups GetCurrentValue() => NumberGroupsHelper.FromString(EditValue, _unitConverter, "defaultNoFormat");

		protected override string GetDisplayValue()
		{
			var value = Unwrap<NumberGroups>(_data);
			// A record without a value yields null text. Display uses the helper's default
			// formatting, while editing uses "defaultNoFormat".
			return value is null ? null : NumberGroupsHelper.ToMyString(value, _unitConverter);
		}

		protected override string GetEditValue()
		{
			var value = Unwrap<NumberGroups>(_data);
			return value is null ? null : NumberGroupsHelper.ToMyString(value, _unitConverter, "defaultNoFormat");
		}
	}
}
