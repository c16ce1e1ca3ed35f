/*
 * Edits the cross-section shape held inside a DataRec in a property grid row. OnStateChanged keeps
 * the record and unwraps its shape for display. The button command passes the current shape and a
 * callback to the grid's dialog command. The callback writes the chosen shape back into the same
 * record and then raises that record as the new value.
 */
using CI.PropertyGrid.SA.Controls;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Presentation.Properties;
using SyneLin.Common;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using CheckBox = System.Windows.Controls.CheckBox;
using Grid = System.Windows.Controls.Grid;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using Orientation = System.Windows.Controls.Orientation;
using TextBox = System.Windows.Controls.TextBox;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Interaction logic for WsShapeControl.xaml
	/// </summary>
	public partial class WsShapeControl : StandardPGControl<DataRec>
	{
		private DataRec _data;
		private CssMprlData _cssData;

		public DelegateCommand MprlCrossSectionShapeSelectionCommand { get; }

		public CssMprlData CssData
		{
			get => _cssData;
			set
			{
				// Only the Name is compared, so a new shape object with the same name as the
				// current one raises no change.
				if (_cssData?.Name != value?.Name)
				{
					SetProperty(ref _cssData, value);
				}
			}
		}

		public WsShapeControl()
		{
			InitializeComponent();
			DataContext = this;
			MprlCrossSectionShapeSelectionCommand = new DelegateCommand(OpenCssDialog);
		}

		protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			//Here is stored edited data. Will be changed in each SetValue
			_data = state.PropertyValue.SingleValue;
			var shapeWrapper = new DataWrapper<CssMprlData>(_data);
			CssData = shapeWrapper.Value;
		}

		private void SetValue(CssMprlData cssMprlData)
		{
			var wrapper = new DataWrapper<CssMprlData>(_data);
			wrapper.Value = cssMprlData;
			// The wrapper's value is written into the record before the record is raised, so the
			// grid receives the updated shape.
			wrapper.UpdateData();
			SetValue(_data, true, true);
		}

		private void OpenCssDialog()
		{
			var parameter = (_cssData, new Action<CssMprlData>(SetValue));
			InvokeCommand(LibItemCommands.OpenCssShapeDialog, parameter);
		}
	}
}
