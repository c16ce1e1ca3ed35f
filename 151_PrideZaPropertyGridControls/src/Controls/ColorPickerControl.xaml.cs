/*
 * Edits a System.Drawing.Color property and shows its current value through bindable properties.
 * OnStateChanged writes incoming colors into the backing field with change notification only,
 * while the ItemColor setter also sends the color out through SetValue, so only user edits reach
 * the property. OpenEditColorsCommand opens a modal window that holds a RadColorEditor. Colors
 * move between System.Drawing and System.Windows.Media by copying the A, R, G and B channels one
 * by one.
 */
using System.Windows;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Presentation.Properties;
using SyneLin.Controls;
using string_Res = PrideZa.Translation.Resources;
using System.Drawing;
using Telerik.Windows.Controls;

namespace PrideZa.PropertyGrid.Controls.Controls
{
	/// <summary>
	/// Interaction logic for ColorPickerControl.xaml
	/// </summary>
	public partial class ColorPickerControl : PGControl<Color>
	{
		private string _displayName;
		public string DisplayName
		{
			get
			{
				return _displayName;
			}
			set
			{
				SetProperty(ref _displayName, value);
			}
		}

		private string _labelTooltip;
		public string LabelTooltip
		{
			get
			{
				return _labelTooltip;
			}
			set
			{
				SetProperty(ref _labelTooltip, value);
			}
		}

		private Color _itemColor;
		public Color ItemColor
		{
			get
			{
				return _itemColor;
			}
			set
			{
				// Setting the same color again sends nothing through SetValue.
				if (_itemColor != value)
				{
					SetProperty(ref _itemColor, value);
					SetValue(value);
				}
			}
		}

		public string ColorText => _itemColor.ToString();

        private DelegateCommand openEditColorsCommand;
        public DelegateCommand OpenEditColorsCommand
        {
			get
			{
				return openEditColorsCommand;
			}
			set
			{
				if (openEditColorsCommand != value)
				{
					openEditColorsCommand = value;
				}
			}
        }

        public ColorPickerControl()
		{
			InitializeComponent();
			DataContext = this;
			//CommandBinding
			OpenEditColorsCommand = new DelegateCommand(OpenEditColorsDialog);
		}
		protected override void OnStateChanged(PropertyPresenterState<Color> state)
		{
			DisplayName = state.DisplayName;
			// A missing tooltip becomes an empty string.
			LabelTooltip = state.Tooltip ?? "";
			// This goes through the field, not the ItemColor setter, so loading state does not
			// call SetValue.
			SetProperty(ref _itemColor, state.PropertyValue.SingleValue, nameof(ItemColor));
		}

        private void OpenEditColorsDialog()
        {
			SimpleWindow window = new SimpleWindow
			{
				Title = string_Res.ColorSelection
			};
			RadColorEditor colorEditor = new RadColorEditor()
			{
				SelectedColor = System.Windows.Media.Color.FromArgb(this.ItemColor.A, this.ItemColor.R, this.ItemColor.G, this.ItemColor.B)
			};
			window.Content = colorEditor;
			// The width is fixed at 400 and the height follows the editor.
			window.Width = 400;
			window.SizeToContent = SizeToContent.Height;
			window.ShowDialog();

			// DialogResult is nullable, and null counts as cancel, so the color stays unchanged
			// unless the dialog returned true.
			if (window.DialogResult ?? false)
			{
				this.ItemColor = Color.FromArgb(colorEditor.SelectedColor.A, colorEditor.SelectedColor.R, colorEditor.SelectedColor.G, colorEditor.SelectedColor.B);
				NotifyPropertyChanged(nameof(ItemColor));
			}
		}
	}
}
