/*
 * Shows and edits a PointClass value as text, converting it with PointClassHelper, the first
 * configured values separator and the inherited unit converter.
 */
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.DataAccess;
using System.ComponentModel.Composition;
using PrideZa.PropertyGrid.Controls;
using GALVENO.UI.Common;
using SyneLin.WsLib;
using System.Windows;
using PrideZa.PropertyGrid.Controls.Dialog;
using PrideZa.PropertyGrid.Toolkit.Units;
using CM = SyneLin.OpenModel.CrossSection;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Interaction logic for WsPointClassControl.xaml
	/// </summary>
	public partial class WsPointClassControl : WsLibPGSimpleControl<PointClass>
	{
		public WsPointClassControl() : base()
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
		/// Reads the edited text back with the same separator and "defaultNoFormat" option that
		/// GetEditValue writes it with.
		/// </summary>
		protected override PointClass GetCurrentValue() => PointClassHelper.FromString(EditValue, SeparatorsHelper.GetValuesSeparators()[0], _unitConverter, "defaultNoFormat");

		/// <summary>
		/// Display text uses the helper's default formatting, while edit text uses
		/// "defaultNoFormat".
		/// </summary>
		protected override string GetDisplayValue() => PointClassHelper.ToMyString(Unwrap<PointClass>(_data), SeparatorsHelper.GetValuesSeparators()[0], _unitConverter);

		protected override string GetEditValue() => PointClassHelper.ToMyString(Unwrap<PointClass>(_data), SeparatorsHelper.GetValuesSeparators()[0], _unitConverter, "defaultNoFormat");
	}
}
