/*
 * Edits general cross-section data that is wrapped in a DataRec property value, in the same way as
 * the centerline control. Each state change keeps the record and exposes the unwrapped data for
 * binding. The edit command opens the general cross-section dialog and passes it SetValue as the
 * callback. That callback writes the result into the kept record and submits it.
 */
using System;
using System.Windows;
using SyneLin.WsLib;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.ToolKit.CommonProperties;
using SyneLin.GeometricItems;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public partial class WsGeneralCssControl : StandardPGControl<DataRec>
	{
		private DataRec _data;

		public WsGeneralCssControl()
		{
			InitializeComponent();
			DataContext = this;
			EditThinWalledSectionCommand = new DelegateCommand(DoEditThinWalledSectionCommand);
		}

		private GeneralCssWsData _generalCss;
		public GeneralCssWsData GeneralCss
		{
			get => _generalCss;
			set => SetProperty(ref _generalCss, value);
		}

		public DelegateCommand EditThinWalledSectionCommand { get; }

		protected override void OnStateChanged(PrideZa.PropertyGrid.Presentation.Properties.PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			// The same record instance is reused by SetValue, so a dialog result edits the data
			// that is currently shown.
			_data = state.PropertyValue.SingleValue;
			var dataWrapper = new DataWrapper<GeneralCssWsData>(_data);

			GeneralCss = dataWrapper.Value;
		}

		private void SetValue(GeneralCssWsData centerline)
		{
			var dataWrapper = new DataWrapper<GeneralCssWsData>(_data);
			dataWrapper.Value = centerline;
			dataWrapper.UpdateData();

			// Resolves to the base SetValue overload that takes DataRec, not to this method, so
			// there is no recursion.
			SetValue(_data);
		}

		private void DoEditThinWalledSectionCommand()
		{
			// Passes a tuple of the current data and a write-back action, and the dialog calls
			// that action with the edited result.
			InvokeCommand(LibItemCommands.OpenGeneralCssDialog, (this._generalCss, new Action<GeneralCssWsData>(this.SetValue)));
		}
	}
}
