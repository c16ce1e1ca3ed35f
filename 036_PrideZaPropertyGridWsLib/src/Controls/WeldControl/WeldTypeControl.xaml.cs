/*
 * Shows a weld type as a pick list of image items inside a property grid row, built from the
 * default weld codes. Each item's image depends on the current weld size type. A pick by the user
 * is not stored here but raised as a new value. The selection only follows when the grid sends a
 * new state to OnStateChanged, which looks the code up among the options.
 */
using GALVENO.Common.Converters;
using GALVENO.UI.Common.Controls;
using GALVENO.UI.Common.Services;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Presentation.Properties;
using SyneLin.Connections.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace PrideZa.PropertyGrid.WsLib.Controls.WeldControl
{
	public partial class WeldTypeControl : InnerPGControlBase<WeldTypeCode>
	{
		private ListItemImageData _selectedOption;
		private GALVENO.ApplicationSettings.PreDesign.WeldSizeType _weldSizeType = GALVENO.ApplicationSettings.PreDesign.WeldSizeType.Design;

		public ListItemImageData SelectedOption
		{
			get => _selectedOption;
			set
			{
				// Null picks and a repeat of the current pick are ignored. The backing field is
				// left untouched here and is set by SetPropertyValue when the new state arrives.
				if (value != null && !EqualityComparer<ListItemImageData>.Default.Equals(_selectedOption, value))
				{
					RaiseValueSet((WeldTypeCode)value.Value, true, false);
				}
			}
		}

		public GALVENO.ApplicationSettings.PreDesign.WeldSizeType WeldSizeType
		{
			get => _weldSizeType;
			set
			{
				// Equal values return early so images are not rebuilt. Otherwise each option gets
				// a new image for its own code, and the list is announced as changed.
				if (_weldSizeType == value)
					return;

				_weldSizeType = value;
				foreach (var option in Options)
				{
					option.Image = WeldTypeCodeImageProvider.GetWeldImage((WeldTypeCode)option.Value, value);
				}
				NotifyPropertyChanged(nameof(Options));
			}
		}

		public string DisplayName { get; private set; }

		public IList<ListItemImageData> Options { get; private set; }

		public WeldTypeControl()
		{
			DataContext = this;
			// The last default weld code is dropped, so five default codes give four options.
			var tmp = WeldTypeCodeImageProvider.GetDefaultWelds(SyneLin.WsLibCssService.CodeType.SYNELINWelds)
				.SkipLast(1).ToList();
			Options = tmp.Select(w => WeldTypeCodeImageProvider.CreateWeld(w, WeldSizeType)).ToList();
			InitializeComponent();
		}

		public override void OnStateChanged(PropertyPresenterState<WeldTypeCode> state)
		{
			// Mixed values make the control read-only, and SetPropertyValue then keeps whichever
			// option was shown before.
			IsReadOnly = state.IsReadOnly || state.PropertyValue.IsMixedValues;
			SetPropertyValue(state.PropertyValue);
			DisplayName = state.DisplayName;
			NotifyPropertyChanged(nameof(DisplayName));
		}

		private void SetPropertyValue(PropertyValue<WeldTypeCode> propertyValue)
		{
			if (propertyValue.IsMixedValues)
			{
				return;
			}
			// Gives null when the value's code is not among the options, which clears the shown
			// selection.
			_selectedOption = Options.FirstOrDefault(e => ((WeldTypeCode)e.Value) == propertyValue.SingleValue);
			NotifyPropertyChanged(nameof(SelectedOption));
		}

		/// <summary>
		/// Replaces the Options. A previously selected option is looked up again in the new list,
		/// because the SelectedOption is set to NULL during the Options setting
		/// </summary>
		public void SetOptions(IEnumerable<WeldTypeCode> weldTypes)
		{
			var options = weldTypes.Select(w => WeldTypeCodeImageProvider.CreateWeld(w, WeldSizeType)).ToList();
			Options = options;
			NotifyPropertyChanged(nameof(Options));

			if(_selectedOption != null)
			{
				var selectedType = (WeldTypeCode)_selectedOption.Value;
				ResetSelectedOption();
				_selectedOption = options.FirstOrDefault(e => selectedType == (WeldTypeCode)e.Value);
				NotifyPropertyChanged(nameof(SelectedOption));
			}
		}

		private void ResetSelectedOption()
		{
				_selectedOption = null;
			NotifyPropertyChanged(nameof(SelectedOption));
		}
	}
}
