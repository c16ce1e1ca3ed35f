/*
 * Extends the Telerik RadGridView with a keyboard command provider and three column types that
 * build their own cell elements. Enter is remapped so it commits the edit, moves to the next cell
 * and opens it for editing. The button column creates one RadButton per cell, selecting the row
 * and committing pending edits before raising its Click event. The combo box column edits a bound
 * value through a RadComboBox that commits on each selection change. The convert column runs a
 * bound value through the binding's IValueConverter for editing, clipboard copy and a unit in its
 * header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SyneLin.Common;
using Res = SyneLin.Controls.Properties.Resources;

namespace SyneLin.Controls
{
    public class CustomKeyboardCommandProvider : DefaultKeyboardCommandProvider
    {
        private GridViewDataControl parentGrid;

        public CustomKeyboardCommandProvider(GridViewDataControl grid) : base(grid)
        {
            parentGrid = grid;
        }
        /// <summary>
        /// Keeps the default commands for every key except Enter, whose commands are replaced. The
        /// three run in list order, so the value is committed before the current cell moves and
        /// editing then begins on the new cell.
        /// </summary>
        public override IEnumerable<ICommand> ProvideCommandsForKey(Key key)
        {
            List<ICommand> commandsList = base.ProvideCommandsForKey(key).ToList<ICommand>();

            if (key == Key.Enter)
            {
                commandsList.Clear();
                commandsList.Add(RadGridViewCommands.CommitEdit);
                commandsList.Add(RadGridViewCommands.MoveNext);
                commandsList.Add(RadGridViewCommands.BeginEdit);
            }

            return commandsList;
        }

    }

    public class GridViewButtonColumn : GridViewBoundColumnBase
    {
        string myToolTip;
        /// <summary>
        /// Read-only and not filterable because each cell holds only a button, not an editable
        /// value.
        /// </summary>
        public GridViewButtonColumn()
        {
            this.IsFilterable = false;
            this.IsReadOnly = true;
            this.Width = GridViewLength.Auto;
        }

        public event RoutedEventHandler Click;

        public ImageSource Image { get; set; }

        public StandardImageType? StandardImage { get; set; }

        /// <summary>
        /// Each assignment is handed to ControlUtil.UpdateToolTip; the other two columns below use
        /// the same pattern.
        /// </summary>
        public string ToolTipText
        {
            get
            {
                return myToolTip;
            }
            set
            {
                myToolTip = value;
                ControlUtil.UpdateToolTip(this, myToolTip);
            }
        }

        /// <summary>
        /// Called per cell, so every cell gets its own button and handler. The data item is stored
        /// in Tag, so a Click subscriber can read it from ((FrameworkElement)sender).Tag.
        /// </summary>
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            RadButton button = CreateButton();

            button.Click += (object sender, RoutedEventArgs e) =>
            {
                // Makes the clicked row selected and current before committing and raising Click,
                // so subscribers see this row as the grid's current one.
                GridViewRowItem row = cell.ParentRow as GridViewRowItem;

                if (row != null)
                {
                    row.IsSelected = row.IsCurrent = true;
                }

                // A pending cell edit is committed before the Click subscribers run.
                if (RadGridViewCommands.CommitEdit != null && RadGridViewCommands.CommitEdit.CanExecute(null))
                {
                    RadGridViewCommands.CommitEdit.Execute(null);
                }

                if (Click != null)
                {
                    Click(sender, e);
                }
            };

            button.Tag = dataItem;

            // The image named in CreateButton; FindName finds it because XamlReader.Parse gives
            // the parsed root its own name scope.
            System.Windows.Controls.Image image = (System.Windows.Controls.Image)button.FindName("image");

            // A standard image wins over Image. The column's ToolTip, when set, replaces the
            // localized default text, and an enum value other than Delete, Edit or Add throws.
            if (StandardImage != null)
            {
                string path;
                object toolTip;

                switch (StandardImage)
                {
                    case StandardImageType.Delete:
                        path = "/SyneLin.WsBase;component/Images/delete16.png";
                        toolTip = (ToolTip == null) ? Res.Delete : ToolTip;

                        break;
                    case StandardImageType.Edit:
                        path = "/SyneLin.WsBase;component/Images/Edit16.png";
                        toolTip = (ToolTip == null) ? Res.Edit : ToolTip;
                        break;
                    case StandardImageType.Add:
                        path = "/SyneLin.WsBase;component/Images/Add16.png";
                        toolTip = (ToolTip == null) ? Res.Add : ToolTip;
                        break;
                    default:
                        throw new NotImplementedException();
                }

                image.Source = new BitmapImage(new Uri(path, UriKind.Relative));
                RadToolTipService.SetToolTipContent(button, toolTip);
            }
            else
            {
                // Without a standard image, Image and ToolTip are used as given, and either may be
                // null.
                image.Source = Image;
                RadToolTipService.SetToolTipContent(button, ToolTip);
            }

            return button;
        }

        /// <summary>
        /// Parsing the XAML text yields a new RadButton on every call; the telerik namespace
        /// mapping lets the parser resolve the RadButton element.
        /// </summary>
        private static RadButton CreateButton()
        {
            StringBuilder xaml = new StringBuilder();
            xaml.Append("<telerik:RadButton ");
            xaml.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
            xaml.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' ");
            xaml.Append("xmlns:telerik='http://schemas.telerik.com/2008/xaml/presentation'>");
            xaml.Append("<Image Name='image' Height='12' Width='12' />");
            xaml.Append("</telerik:RadButton>");

            return (RadButton)XamlReader.Parse(xaml.ToString());
        }
    }

    public class GridViewComboBoxColumn : GridViewBoundColumnBase
    {
        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(GridViewComboBoxColumn), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Read-only at column level, so the grid opens no separate editor; the value is edited
        /// through the per-cell combo box, whose SelectedValue carries DataMemberBinding.
        /// </summary>
        public GridViewComboBoxColumn()
        {
            IsReadOnly = true;
        }
        private Binding itemsSourceBinding;
        private IEnumerable itemsSource;
        string myToolTip;
        /// <summary>
        /// ItemsSource of the RadCallbackBox
        /// </summary>
        public IEnumerable ItemsSource
        {
            get
            {
                return itemsSource;
            }
            // Read only when ItemsSourceBinding is null; CreateCellElement then binds each combo
            // box to this property on the column itself.
            set
            {
                if (itemsSource != value)
                {
                    itemsSource = value;
                }
            }
        }

        /// <summary>
        /// ItemsSourceBinding of the RadCallbackBox
        /// </summary>
        public Binding ItemsSourceBinding
        {
            get
            {
                return itemsSourceBinding;
            }
            set
            {
                if (itemsSourceBinding != value)
                {
                    itemsSourceBinding = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the display member path for items in the combobox
        /// </summary>
        public string DisplayMemberPath
        {
            get { return (string)GetValue(DisplayMemberPathProperty); }
            set { SetValue(DisplayMemberPathProperty, value); }
        }

        public static readonly DependencyProperty SelectedValueMemberPathProperty = DependencyProperty.Register("SelectedValueMemberPath", typeof(string), typeof(GridViewComboBoxColumn), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Gets or sets the member path of ItemsSource to set combobox value
        /// </summary>
        public string SelectedValueMemberPath
        {
            get { return (string)GetValue(SelectedValueMemberPathProperty); }
            set { SetValue(SelectedValueMemberPathProperty, value); }
        }

        /// <summary>
        /// Returns null, so the cell gets no element, when DataMemberBinding or its Path is
        /// missing.
        /// </summary>
        public override System.Windows.FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            System.Windows.FrameworkElement element = null;

            if (this.DataMemberBinding != null && this.DataMemberBinding.Path != null)
            {
                Binding binding = DataMemberBinding;

                RadComboBox comboBox = new RadComboBox();

                comboBox.Height = 18;

                // Set virtualization to improve performance
                comboBox.ItemsPanel = CreateVirtualizingItemsPanelTemplate();

                comboBox.IsEnabled = IsEnabled;
                // An explicit ItemsSourceBinding takes precedence over ItemsSource; with neither
                // set the combo box has no items.
                if (ItemsSourceBinding != null)
                {
                    comboBox.SetBinding(RadComboBox.ItemsSourceProperty, ItemsSourceBinding);
                }
                else if (ItemsSource != null)
                {
                    comboBox.SetBinding(RadComboBox.ItemsSourceProperty, new Binding("ItemsSource") { Source = this });
                }

                if (comboBox.ItemTemplate == null)
                {
                    comboBox.DisplayMemberPath = DisplayMemberPath;
                }

                // Decides which member of the selected item goes through the binding: with
                // SelectedValueMemberPath "Id", picking an item writes its Id into the bound
                // property.
                comboBox.SelectedValuePath = SelectedValueMemberPath;


                comboBox.SelectAllTextEvent = SelectAllTextEvents.All;

                // Do not hardcode the height (done to fix display bug in the grid editing row)
                comboBox.Height = Double.NaN;

                comboBox.IsSynchronizedWithCurrentItem = false;

                // Sets the column's BindingTarget to SelectedValue, so DataMemberBinding drives
                // the selected value.
                BindingTarget = RadComboBox.SelectedValueProperty;
                comboBox.SetBinding(this.BindingTarget, binding);
                // Commits the cell edit as soon as the selection changes, so the choice reaches
                // the bound item without the user leaving the cell.
                comboBox.SelectionChanged += (object sender, SelectionChangedEventArgs e) =>
                {
                    if (RadGridViewCommands.CommitCellEdit != null &&
                        RadGridViewCommands.CommitCellEdit.CanExecute(null))
                    {
                        RadGridViewCommands.CommitCellEdit.Execute(null);
                    }
                };
                // Opening the drop-down makes its row selected and current, so the commit fired by
                // the following selection applies to that row.
                comboBox.DropDownOpened += new EventHandler((object sender, EventArgs e) =>
                {
                    if (cell.ParentRow != null)
                    {
                        cell.ParentRow.IsSelected = cell.ParentRow.IsCurrent = true;
                    }
                });

                element = comboBox;
            }

            return element;
        }



        /// <summary>
        /// A VirtualizingStackPanel creates item containers only for the visible part of the list,
        /// which keeps long lists cheap to open.
        /// </summary>
        private static ItemsPanelTemplate CreateVirtualizingItemsPanelTemplate()
        {
            StringBuilder xaml = new StringBuilder();
            xaml.Append("<ItemsPanelTemplate ");
            xaml.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
            xaml.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'> ");
            xaml.Append("<VirtualizingStackPanel /> ");
            xaml.Append("</ItemsPanelTemplate>");

            return (ItemsPanelTemplate)XamlReader.Parse(xaml.ToString());
        }

        public string ToolTipText
        {
            get
            {
                return myToolTip;
            }
            set
            {
                myToolTip = value;
                ControlUtil.UpdateToolTip(this, myToolTip);
            }
        }
    }

    /// <summary>
    /// convert and unit - for example radiant to radiant/m2. Cares about header and edit PropertyChangedCallback
    /// </summary>
    public class GridViewConvertDataColumn : GridViewBoundColumnBase
    {
        string myToolTip;
        /// <summary>
        /// Header text without the unit; SetUnitsToHeader rebuilds the header from it, so repeated
        /// calls don't append a unit to an already decorated header.
        /// </summary>
        string myOriginalHeader = null;

        public GridViewConvertDataColumn()
        {
        }

        public object ConverterParameterEdit { get; set; }
        public override object Header
        {
            get
            {
                return base.Header;
            }
            // Each string header assigned becomes the new original; SetUnitsToHeader writes
            // base.Header, bypassing this setter, so its decorated text never replaces the stored
            // original.
            set
            {
                if (value is string)
                    myOriginalHeader = value.ToString();

                base.Header = value;
                SetUnitsToHeader();
            }
        }
        public string ToolTipText
        {
            get
            {
                return myToolTip;
            }
            set
            {
                myToolTip = value;
                ControlUtil.UpdateToolTip(this, myToolTip);
            }
        }

        /// <summary>
        /// With a converter on the binding, editing uses a DoubleValueInputControl. Its binding
        /// copies only the path, with no converter or source, so it reads the raw value from the
        /// inherited DataContext while the control gets the converter itself. The parameter is
        /// ConverterParameterEdit, else the binding's parameter, else "default".
        /// </summary>
        public override System.Windows.FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            Binding b = DataMemberBinding;
            if (b != null && b.Converter != null)
            {
                DoubleValueInputControl color = new DoubleValueInputControl();
                Binding binding = new Binding(b.Path.Path)
                {
                    Mode = BindingMode.TwoWay,
                    ValidatesOnExceptions = true,
                    ValidatesOnNotifyDataErrors = false,
                    NotifyOnValidationError = false
                };
                color.SetBinding(DoubleValueInputControl.ValueProperty, binding);
                color.Converter = b.Converter;
                color.BorderThickness = new Thickness(0);
                color.Margin = new Thickness(2);

                if (ConverterParameterEdit != null)
                    color.ConverterParameter = ConverterParameterEdit;
                else
                    color.ConverterParameter = b.ConverterParameter == null ? "default" : b.ConverterParameter;

                return color;
            }
            else
            {
                return base.CreateCellEditElement(cell, dataItem);
            }
        }
        public override object OnCopyingCellClipboardContent(object item)
        {
            object result;
            try
            {
                // to double from binding path
                Binding b = this.DataMemberBinding;
                // Reflection on the path as a single property name: for a nested path such as
                // "A.B" GetProperty returns null, the call throws, and the catch falls back to the
                // base copy, as it does for a missing binding or a converter error.
                string propName = b.Path.Path;
                result = item.GetType().GetProperty(propName).GetValue(item, null);

                // needs unit convert
                if (b.Converter != null)
                {
                    // if ConverterParameterEdit == null, use NoFormat (no unit string)
                    object pm = GetConverterParameterEdit();
                    // The clipboard gets the converter's text in the current UI culture rather
                    // than the raw value.
                    result = b.Converter.Convert(result, typeof(string), pm, Thread.CurrentThread.CurrentUICulture);
                }
            }
            catch
            {
                result = base.OnCopyingCellClipboardContent(item);
            }

            return result;
        }

        public override void OnPastingCellClipboardContent(object item, object value)
        {
            // Pasting is skipped here only when the column is both read-only and disabled;
            // otherwise the target cell is checked below.
            if(IsReadOnly && !IsEnabled)
            {
                return;
            }

            try
            {
                GridViewRow row = this.DataControl.GetRowForItem(item);
                if (row != null)
                {
                    GridViewRowItem tableRow = row as GridViewRowItem;
                    if (tableRow != null)
                    {
                        // A disabled cell in this column blocks the paste; if finding the row or
                        // cell throws, the error is ignored and the paste goes ahead.
                        if (!tableRow.Cells[this.DisplayIndex].IsEnabled)
                            return;
                    }
                }
            }
            catch
            {
                //do nothing
            }

            base.OnPastingCellClipboardContent(item, value);
        }

        protected override void OnDataMemberBindingChanged()
        {
            base.OnDataMemberBindingChanged();
            // A new binding may bring a different converter, so the header unit is recomputed.
            SetUnitsToHeader();
        }

        /// <summary>
        /// if ConverterParameterEdit == null, use NoFormat (no unit string)
        /// </summary>
        private object GetConverterParameterEdit()
        {
            object converterParam = ConverterParameterEdit;
            if (converterParam == null)
                converterParam = "NoFormat";
            return converterParam;
        }

        /// <summary>
        /// Only string headers get a unit: the converter's text for 0.0 with parameter "signOnly"
        /// is joined to the original header by StringExtendUnit.FormatUnit. Without a converter the
        /// header is left as it is.
        /// </summary>
        public void SetUnitsToHeader()
        {
            if (Header is string)
            {
                // store original header
                if (myOriginalHeader == null)
                    myOriginalHeader = Header as string;

                IValueConverter con = DataMemberBinding?.Converter;
                if (con != null)
                {
                    string unit = (string)(con.Convert(0.0, typeof(string), "signOnly", null));
                    base.Header = StringExtendUnit.FormatUnit(unit, myOriginalHeader);
                }
            }
        }
    }
}
