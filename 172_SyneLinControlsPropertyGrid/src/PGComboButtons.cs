/*
 * Combines the combo-box item with its own editor factory. CreateEditor builds a
 * ComboBoxWithButtons that binds a ComboBox to the item's ArrayItems, Value and CanWrite, and
 * places a row of command buttons beside it. ComboButton carries each button's command, parameter,
 * content and tooltip. Its static factories build a white Path styled from a resource key and read
 * the tooltip text from the resource strings. The button list and path settings are read once per
 * editor, when that editor is constructed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Shapes;

namespace SyneLin.Controls.PropertyGrid
{
    public class PGComboButtons : PGCombo, IPropertyGridEditorService
    {
        public PGComboButtons(string name, object parent, IEnumerable<object> items, IList<ComboButton> buttons)
            : base(name, parent, items)
        {
            this.buttons = buttons;
        }

        public string DisplayMemberPath { get ; set ; }
        public string SelectedValuePath { get ; set ; }
        /// <summary>
        /// The list is stored as given and read each time an editor is built. Editors already
        /// created keep the buttons they had.
        /// </summary>
        private readonly IList<ComboButton> buttons;

        /// <summary>
        /// Each call creates a new editor with the current DisplayMemberPath and SelectedValuePath.
        /// Set both before calling, because existing editors do not follow later changes.
        /// </summary>
        public ValueEditorBase CreateEditor(IPropertyGridItem pgItem, PropertyGridLabel label)
        {
            return new ComboBoxWithButtons(label, pgItem, this.buttons, DisplayMemberPath, SelectedValuePath);
        }

        public class ComboButton
        {
            public static ComboButton CreateEdit(ICommand command, object commandParameter = null)
            {
                // The three factories differ only in the style key and tooltip key they pass to
                // Create.
                return Create(command, commandParameter, "EditPathStyle", "EditButtonTT");
            }

            public static ComboButton CreateAdd(ICommand command, object commandParameter = null)
            {
                return Create(command, commandParameter, "AddPathStyle", "AddButtonTT");
            }

            public static ComboButton CreateDelete(ICommand command, object commandParameter = null)
            {
                return Create(command, commandParameter, "DeletePathStyle", "DeleteButtonTT");
            }

            public ComboButton(ICommand command, object content)
            {
                this.Command = command;
                this.Content = content;
            }

            public ICommand Command { get; }
            public object CommandParameter { get; set; }
            public object Content { get; private set; }
            public object Tooltip { get; set; }

            private static ComboButton Create(ICommand command, object commandParameter, string contentStyleResourceKey, string tooltipResourceKey)
            {
                // The Path gets its geometry only from the style looked up below. Only the fill is
                // set here.
                var content = new Path
                {
                    Fill = System.Windows.Media.Brushes.White
                };
                // A key that is not found yields null from TryFindResource, and the as cast then
                // leaves the style unset, so the button shows an empty path.
                content.Style = content.TryFindResource(contentStyleResourceKey) as Style;
                // ResourceManager.GetString returns null for an unknown key, which leaves the
                // button without a tooltip.
                var button = new ComboButton(command, content)
                {
                    CommandParameter = commandParameter,
                    Tooltip = Properties.Resources.ResourceManager.GetString(tooltipResourceKey)
                };
                return button;
            }
        }

        public class ComboBoxWithButtons : ValueEditorBase
        {
            public ComboBoxWithButtons(PropertyGridLabel label, IPropertyGridItem property, IList<ComboButton> buttons, string displayMemberPath, string selectedValuePath) : base(label, property)
            {
                // A single grid holds the combo box and, when there are buttons, a horizontal
                // strip of buttons to its right.
                var grid = new Grid();

                ComboBox comboBox = CreateComboBox(property, displayMemberPath, selectedValuePath);
                // Every editor of this kind gets the same automation id. The automation name, set
                // from the property name, tells them apart.
                comboBox.SetValue(AutomationProperties.AutomationIdProperty, "comboBoxPropertyGrid");
                comboBox.SetValue(AutomationProperties.NameProperty, property.Name);
                grid.Children.Add(comboBox);

                // With no buttons the grid gets no column definitions, so the combo box fills the
                // whole width.
                if (buttons != null && buttons.Count > 0)
                {
                    var panel = new StackPanel
                    {
                        Orientation = System.Windows.Controls.Orientation.Horizontal
                    };

                    // Each button gets three units of space on its left, which also separates the
                    // first button from the combo box.
                    var margin = new Thickness(3, 0, 0, 0);
                    foreach (var button in buttons)
                    {
                        var btn = new Button
                        {
                            Margin = margin
                        };
                        btn.SetValue(AutomationProperties.AutomationIdProperty, "comboButtonPropertyGrid");
                        btn.Content = button.Content;
                        btn.Command = button.Command;
                        btn.CommandParameter = button.CommandParameter;
                        btn.ToolTip = button.Tooltip;
                        panel.Children.Add(btn);
                    }

                    // The star column gives the combo box whatever width the auto-sized button
                    // column leaves.
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0, GridUnitType.Auto) });
                    Grid.SetColumn(panel, 1);
                    grid.Children.Add(panel);
                }

                this.Content = grid;
            }

            private static ComboBox CreateComboBox(IPropertyGridItem property, string displayMemberPath, string selectedValuePath)
            {
                var comboBox = new ComboBox { Margin = new Thickness(1, 0, 0, 0) };
                // The binding is OneWay because the list is replaced only through
                // UpdateArrayItems. Selections travel back only through the TwoWay Value binding
                // below.
                comboBox.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ArrayItems")
                {
                    Source = property,
                    Mode = BindingMode.OneWay
                });
                // Choosing an item writes SelectedValue to Value, and PGCombo's setter stores it
                // in the parent property unchanged.
                comboBox.SetBinding(Selector.SelectedValueProperty, new Binding("Value")
                {
                    Source = property,
                    Mode = BindingMode.TwoWay
                });
                // IsEnabled follows CanWrite. PGItem clears CanWrite after a
                // MethodAccessException, so the combo box is then disabled.
                comboBox.SetBinding(UIElement.IsEnabledProperty, new Binding("CanWrite")
                {
                    Source = property
                });

                // Empty paths keep the ComboBox defaults, where each item is shown and selected as
                // itself.
                if (!string.IsNullOrEmpty(displayMemberPath))
                {
                    comboBox.DisplayMemberPath = displayMemberPath;
                }
                if (!string.IsNullOrEmpty(selectedValuePath))
                {
                    comboBox.SelectedValuePath = selectedValuePath;
                }

                return comboBox;
            }
        }
    }
}
