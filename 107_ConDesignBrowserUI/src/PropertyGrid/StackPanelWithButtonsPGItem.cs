/*
 * Edits a LoadTransferType flags value with three toggle buttons labelled M, S and T, for bending
 * moment, shear and truss. The constructor seeds three check flags from the initial load transfer
 * type. CreateEditor lays the buttons out in a horizontal StackPanel and binds each one to this
 * item's Value through an EnumFlagsToBooleanConverter, using that button's enum member as the
 * converter parameter. When the parent reports a property change, the item re-raises notifications
 * for all three flags.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALVENO.UI.Common.Controls;
using GALVENO.UI.Common.Converters;
using SyneLin.Controls.PropertyGrid;
using PrideZa.ConDesignProposer.Common;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;

namespace ConDesignBrowserUI.PropertyGrid
{
    sealed class StackPanelWithButtonsPGItem : PGItem, IPropertyGridEditorService
    {
        /// <summary>
        /// The backing fields are written directly in the constructor, so no notification is raised
        /// during construction.
        /// </summary>
        bool isCheckedMButton = false;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool IsCheckedMButton
        {
            get => this.isCheckedMButton;
            set 
            {
                this.isCheckedMButton = value;
                base.OnPropertyChanged(nameof(this.IsCheckedMButton));
            }
        }

        bool isCheckedSButton = false;
        public bool IsCheckedSButton
        {
            get => this.isCheckedSButton;
            set
            {
                this.isCheckedSButton = value;
                base.OnPropertyChanged(nameof(this.IsCheckedSButton));
            }
        }

        bool isCheckedTButton = false;
        public bool IsCheckedTButton
        {
            get => this.isCheckedTButton;
            set
            {
                this.isCheckedTButton = value;
                base.OnPropertyChanged(nameof(this.IsCheckedTButton));
            }
        }

        /// <summary>
        /// The flags are computed only from this argument. Later changes to Value do not rewrite
        /// the backing fields.
        /// </summary>
        public StackPanelWithButtonsPGItem(string name, object parent, LoadTransferType loadTransferType)
    : base(name, parent)
        {
            this.isCheckedMButton = BitMultiplicationFromFlags.HasMoment(loadTransferType);
            this.isCheckedSButton = BitMultiplicationFromFlags.HasShear(loadTransferType);
            this.isCheckedTButton = BitMultiplicationFromFlags.HasTruss(loadTransferType);
        }

        /// <summary>
        /// CreateEditor overwrites this with a new converter on every call, so a value set from
        /// outside does not survive building an editor.
        /// </summary>
        public IValueConverter Converter { get; set; }

        public new ValueEditorBase CreateEditor(IPropertyGridItem pgItem, PropertyGridLabel label)
        {
            StackPanel stackPanel = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(0, 3.5, 0, 3.5),
            };

            // These four arrays are parallel and must keep the same length, because the loop bound
            // comes from this one. For example, index 1 gives Shear, "S", IsCheckedSButton and the
            // shear tooltip.
            LoadTransferType[] loadTransferTypes =
            {
                LoadTransferType.BendingMoment,
                LoadTransferType.Shear,
                LoadTransferType.Truss
            };
            string[] content = { "M", "S", "T"};
            bool[] isChecked = { IsCheckedMButton, IsCheckedSButton, IsCheckedTButton};
            string[] textsForTooltip = { Properties.Resources.LoadTransferType_Moment_Tooltip, Properties.Resources.LoadTransferType_Shear_Tooltip, Properties.Resources.LoadTransferType_Truss_Tooltip };

            this.Converter = new EnumFlagsToBooleanConverter();
            for (int i = 0; i < loadTransferTypes.Length; i++)
            {
                // The SetBinding call below replaces this local IsChecked value, so the button's
                // state then comes from the binding.
                System.Windows.Controls.Primitives.ToggleButton toggleButton = new()
                {
                    Height = 17,
                    Width = 17,
                    Uid = "ButtonInStackPanel" + content[i],
                    Content = content[i],
                    IsChecked = isChecked[i],                    
                    ToolTip = textsForTooltip[i]                  
                };
                // The explicit Source makes each button bind to this item's Value rather than to
                // the DataContext.
                toggleButton.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding("Value") { Source= this, Converter = Converter, ConverterParameter = loadTransferTypes[i]});
                stackPanel.Children.Add(toggleButton);
            }

            // The panel's DataContext is pgItem, while the buttons keep their explicit Source.
            stackPanel.DataContext = pgItem;
            stackPanel.Uid = "StackPanelId";
            var editor = new CustomValueEditor(label, pgItem, stackPanel, double.NaN, double.PositiveInfinity);
            return editor;

        }

        /// <summary>
        /// Ignores sender and the event args, and does not recompute the backing fields. It only
        /// re-raises the three notifications.
        /// </summary>
        protected override void OnParentPropertyInfo(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(nameof(this.IsCheckedMButton));
            base.OnPropertyChanged(nameof(this.IsCheckedSButton));
            base.OnPropertyChanged(nameof(this.IsCheckedTButton));
        }
    }
}
