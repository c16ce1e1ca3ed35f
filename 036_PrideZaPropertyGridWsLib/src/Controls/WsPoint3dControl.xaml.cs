/*
 * Shows and edits a Point3D as a single line of text, formatting and parsing through Point3DHelper
 * with the first configured values separator and the inherited unit converter.
 */
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.DataAccess;
using System.ComponentModel.Composition;
using PrideZa.PropertyGrid.Controls;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.WsLib;
using System.Windows;
using PrideZa.PropertyGrid.Controls.Dialog;
using PrideZa.PropertyGrid.Toolkit.Units;
using CM = SyneLin.OpenModel.CrossSection;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Interaction logic for WsPoint3dControl.xaml
	/// </summary>
	public partial class WsPoint3dControl : WsLibPGSimpleControl<Point3D>
	{
		public WsPoint3dControl() : base()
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
		/// Parsing uses the same separator and "defaultNoFormat" option as GetEditValue, so text
		/// produced for editing parses back.
		/// </summary>
		protected override Point3D GetCurrentValue() => Point3DHelper.FromString(EditValue, SeparatorsHelper.GetValuesSeparators()[0], _unitConverter, "defaultNoFormat");

		/// <summary>
		/// The read-only text uses the helper's default formatting instead of "defaultNoFormat".
		/// </summary>
		protected override string GetDisplayValue() => Point3DHelper.ToMyString(Unwrap<Point3D>(_data), SeparatorsHelper.GetValuesSeparators()[0], _unitConverter);

		protected override string GetEditValue() => Point3DHelper.ToMyString(Unwrap<Point3D>(_data), SeparatorsHelper.GetValuesSeparators()[0], _unitConverter, "defaultNoFormat");
	}
}
