using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace SyneLin.Controls
{
    /// <summary>
    /// Interaction logic for ButtonSwitchControl.xaml
    /// </summary>
    /// <example>
    ///  <ctrl:ButtonSwitchControl Style="{StaticResource SwitchButtonsStyle}" SelectedIndex="{Binding Source={x:Static wnd:MyStateManager.VisualizationState}, Path=Style, Converter={StaticResource EnumIntConverter}}" >
    ///                <ListBoxItem IsEnabled="{Binding Converter={StaticResource UiOnlyAllowedInBaseStateDelegate}}">
    ///                    <Ellipse Fill="{Binding UIElementStyleDelegate.UiElementVisualizationStyle, Converter={StaticResource ValueToUiOnlyAllowedInBaseStateDelegateValueConverter}, ConverterParameter={x:Static wnd:UiElementVisualizationStyle.Color}}" ToolTip="Color visualization"/>
    ///                </ListBoxItem>
    ///                <ListBoxItem IsEnabled="{Binding Converter={StaticResource UiOnlyAllowedInBaseStateDelegate}}">
    ///                    <Ellipse Fill="{Binding UIElementStyleDelegate.UiElementVisualizationStyle, Converter={StaticResource ValueToUiOnlyAllowedInBaseStateDelegateValueConverter}, ConverterParameter={x:Static wnd:UiElementVisualizationStyle.HatchedFill}}" ToolTip="Hatched visualization">
    ///                        <Ellipse.OpacityMask>
    ///                            <ImageBrush ImageSource="/SyneLin.OptimizationWPF;V24.1.0.968;component/Images/cross.png" />
    ///                        </Ellipse.OpacityMask>
    ///                    </Ellipse>
    ///                </ListBoxItem>
    ///            </ctrl:ButtonSwitchControl>
    ///            </StackPanel>
    /// </example>
    public partial class ButtonSwitchControl : ListBox
    {
        /// <summary>
        /// A ListBox restyled so its items act as mutually exclusive toggle buttons; selection
        /// behaviour is the normal ListBox single selection.
        /// </summary>
        public ButtonSwitchControl()
        {
            InitializeComponent();
        }
    }
}
