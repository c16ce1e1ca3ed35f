/*
 * Edits a centerline that is stored inside a DataRec property value. Each state change keeps the
 * record and unwraps the centerline for binding. The edit command opens the dialog with the
 * current centerline and a callback. The callback wraps the returned centerline into the kept
 * record and submits that record as the new value.
 */
using System;
using System.Windows;
using SyneLin.WsLib;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.ToolKit.CommonProperties;
using SyneLin.GeometricItems;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public partial class WsCenterlineControl : StandardPGControl<DataRec>
	{
		private DataRec _data;

		public WsCenterlineControl()
		{
			InitializeComponent();
			DataContext = this;
			EditThinWalledSectionCommand = new DelegateCommand(DoEditThinWalledSectionCommand);
		}

		private ThinWalledSectCenterline _centerline;
		public ThinWalledSectCenterline Centerline
		{
			get => _centerline;
			set => SetProperty(ref _centerline, value);
		}

		public DelegateCommand EditThinWalledSectionCommand { get; }

		protected override void OnStateChanged(PrideZa.PropertyGrid.Presentation.Properties.PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			// Keeps the record so that SetValue can later write the edited centerline back into
			// that same instance.
			_data = state.PropertyValue.SingleValue;
			var dataWrapper = new DataWrapper<ThinWalledSectCenterline>(_data);

			Centerline = dataWrapper.Value;
		}

		private void SetValue(ThinWalledSectCenterline centerline)
		{
			var dataWrapper = new DataWrapper<ThinWalledSectCenterline>(_data);
			dataWrapper.Value = centerline;
			dataWrapper.UpdateData();

			// Because the argument type is DataRec, this calls the base SetValue overload, which
			// submits the updated record.
			SetValue(_data);
		}

		private void DoEditThinWalledSectionCommand()
		{
			// The dialog receives a tuple of the current centerline and the write-back action,
			// which it calls with the edited result.
			InvokeCommand(LibItemCommands.OpenThinWalledSectionDialog, (this._centerline, new Action<ThinWalledSectCenterline>(this.SetValue)));
		}
	}
}
