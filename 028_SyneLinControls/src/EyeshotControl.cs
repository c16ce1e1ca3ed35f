/*
 * Provides a templated content control that exposes bindable view-mode flags, commands and tool
 * settings, and turns actions on named template parts into those flags and into
 * ViewActionUnchecked notifications. Most state lives in dependency properties, and the boolean
 * ones bind two-way by default, so changes made here reach their binding sources. OnApplyTemplate
 * looks up optional parts. Unchecking the pan, rotate, zoom or zoom-window toggle raises
 * ViewActionUnchecked with an action string. The zoom combo box sets the matching flag when it is
 * checked or when its selection changes, and Escape on the measure checkbox turns measuring off.
 * The action strings "Zoom", "ZoomWindow", "Pan" and "Rotate" are shared by the toggle handlers
 * and SelectZoom, so they must stay in step.
 */
using GALVENO.UI;
using GALVENO.UI.Common.Controls;
using SyneLin.Controls.Tools;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace SyneLin.Controls
{
    /// <summary>
    /// The class has no instance constructor of its own. The static constructor registers every
    /// property and the default style key before the first instance exists.
    /// </summary>
    public class EyeshotControl : ContentControl
    {
        #region Dependency Properties

        public static readonly DependencyProperty HomeCommandParameterProperty;
        public static readonly DependencyProperty HomeCommandProperty;
        public static readonly DependencyProperty IsPanProperty;
        public static readonly DependencyProperty IsPerspectiveProperty;
        public static readonly DependencyProperty IsRotateProperty;
        public static readonly DependencyProperty IsSolidProperty;
        public static readonly DependencyProperty IsTransparentProperty;
        public static readonly DependencyProperty IsWireframeProperty;
        public static readonly DependencyProperty IsZoomByWindowProperty;
        public static readonly DependencyProperty IsZoomProperty;
        public static readonly DependencyProperty WireframeVisibilityProperty;
        public static readonly DependencyProperty ZoomFitCommandParameterProperty;
        public static readonly DependencyProperty ZoomFitCommandProperty;
        public static readonly DependencyProperty IsClippingBoxProperty;
        public static readonly DependencyProperty ClippingBoxCollectionProperty;
        public static readonly DependencyProperty CurrentClippingBoxProperty;
        public static readonly DependencyProperty ClippingBoxToolsVisibilityProperty;

        public static readonly DependencyProperty MeasureToolVisibilityProperty;
        public static readonly DependencyProperty IsMeasuringProperty;
        public static readonly DependencyProperty IsMeasuringEnabledProperty;

        /// <summary>
        /// IsSolid and IsMeasuringEnabled default to true, the other booleans default to false, and
        /// every boolean binds two-way by default. Commands, command parameters and the clipping
        /// box values have no metadata, so they start null.
        /// </summary>
        static EyeshotControl()
        {
            HomeCommandParameterProperty = DependencyProperty.Register("HomeCommandParameter", typeof(object), typeof(EyeshotControl));
            HomeCommandProperty = DependencyProperty.Register("HomeCommand", typeof(ICommand), typeof(EyeshotControl));
            IsPanProperty = DependencyProperty.Register("IsPan", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            IsPerspectiveProperty = DependencyProperty.Register("IsPerspective", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            IsRotateProperty = DependencyProperty.Register("IsRotate", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            IsSolidProperty = DependencyProperty.Register("IsSolid", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            IsTransparentProperty = DependencyProperty.Register("IsTransparent", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            IsWireframeProperty = DependencyProperty.Register("IsWireframe", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            IsZoomByWindowProperty = DependencyProperty.Register("IsZoomByWindow", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            IsZoomProperty = DependencyProperty.Register("IsZoom", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            // Wireframe controls start visible, while the clipping box and measure tool
            // visibilities below start collapsed.
            WireframeVisibilityProperty = DependencyProperty.Register("WireframeVisibility", typeof(Visibility), typeof(EyeshotControl), new PropertyMetadata(Visibility.Visible));
            ZoomFitCommandParameterProperty = DependencyProperty.Register("ZoomFitCommandParameter", typeof(object), typeof(EyeshotControl));
            ZoomFitCommandProperty = DependencyProperty.Register("ZoomFitCommand", typeof(ICommand), typeof(EyeshotControl));
            IsClippingBoxProperty = DependencyProperty.Register("IsClippingBox", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            ClippingBoxCollectionProperty = DependencyProperty.Register("ClippingBoxCollection", typeof(IEnumerable), typeof(EyeshotControl));
            CurrentClippingBoxProperty = DependencyProperty.Register("CurrentClippingBox", typeof(object), typeof(EyeshotControl));
            ClippingBoxToolsVisibilityProperty = DependencyProperty.Register("ClippingBoxToolsVisibility", typeof(Visibility), typeof(EyeshotControl), new FrameworkPropertyMetadata(Visibility.Collapsed));
            MeasureToolVisibilityProperty = DependencyProperty.Register("MeasureToolVisibility", typeof(Visibility), typeof(EyeshotControl), new FrameworkPropertyMetadata(Visibility.Collapsed));
            IsMeasuringProperty = DependencyProperty.Register("IsMeasuring", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            IsMeasuringEnabledProperty = DependencyProperty.Register("IsMeasuringEnabled", typeof(bool), typeof(EyeshotControl), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            // This points implicit styling at a style keyed by this type, so the template holding
            // the PART_ elements comes from the theme rather than the ContentControl default.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EyeshotControl), new FrameworkPropertyMetadata(typeof(EyeshotControl)));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Raised when a toggle part is unchecked, when the zoom combo box is unchecked, and once
        /// per combo item before a new selection is applied. Subscribers get only the action
        /// string, never the new flag values.
        /// </summary>
        public event EventHandler<ViewActionEventArgs> ViewActionUnchecked;

        /// <summary>
        /// OnApplyTemplate attaches this to the measure tool checkbox. Only Escape is handled: it
        /// clears IsMeasuring, which a two-way binding then writes back to its source. The event is
        /// not marked handled, so it keeps routing.
        /// </summary>
        public void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                IsMeasuring = false;
            }
        }

        /// <summary>
        /// Stored only for the template to bind to; nothing in this class executes the command or
        /// reads its parameter.
        /// </summary>
        public ICommand HomeCommand
        {
            get { return (ICommand)GetValue(HomeCommandProperty); }
            set { SetValue(HomeCommandProperty, value); }
        }

        public object HomeCommandParameter
        {
            get { return (object)GetValue(HomeCommandParameterProperty); }
            set { SetValue(HomeCommandParameterProperty, value); }
        }

        public bool IsPan
        {
            get { return (bool)GetValue(IsPanProperty); }
            set { SetValue(IsPanProperty, value); }
        }

        public bool IsPerspective
        {
            get { return (bool)GetValue(IsPerspectiveProperty); }
            set { SetValue(IsPerspectiveProperty, value); }
        }

        public bool IsRotate
        {
            get { return (bool)GetValue(IsRotateProperty); }
            set { SetValue(IsRotateProperty, value); }
        }

        public bool IsSolid
        {
            get { return (bool)GetValue(IsSolidProperty); }
            set { SetValue(IsSolidProperty, value); }
        }

        public bool IsTransparent
        {
            get { return (bool)GetValue(IsTransparentProperty); }
            set { SetValue(IsTransparentProperty, value); }
        }

        public bool IsWireframe
        {
            get { return (bool)GetValue(IsWireframeProperty); }
            set { SetValue(IsWireframeProperty, value); }
        }

        public bool IsZoom
        {
            get { return (bool)GetValue(IsZoomProperty); }
            set { SetValue(IsZoomProperty, value); }
        }

        public bool IsZoomByWindow
        {
            get { return (bool)GetValue(IsZoomByWindowProperty); }
            set { SetValue(IsZoomByWindowProperty, value); }
        }

        public Visibility WireframeVisibility
        {
            get { return (Visibility)GetValue(WireframeVisibilityProperty); }
            set { SetValue(WireframeVisibilityProperty, value); }
        }

        /// <summary>
        /// Like HomeCommand, this is kept only for binding, and this class never invokes it.
        /// </summary>
        public ICommand ZoomFitCommand
        {
            get { return (ICommand)GetValue(ZoomFitCommandProperty); }
            set { SetValue(ZoomFitCommandProperty, value); }
        }

        public object ZoomFitCommandParameter
        {
            get { return (object)GetValue(ZoomFitCommandParameterProperty); }
            set { SetValue(ZoomFitCommandParameterProperty, value); }
        }

        public bool IsClippingBox
        {
            get { return (bool)GetValue(IsClippingBoxProperty); }
            set { SetValue(IsClippingBoxProperty, value); }
        }

        /// <summary>
        /// Any enumerable is accepted; the class only stores it and CurrentClippingBox for the
        /// template.
        /// </summary>
        public IEnumerable ClippingBoxCollection
        {
            get { return (IEnumerable)GetValue(ClippingBoxCollectionProperty); }
            set { SetValue(ClippingBoxCollectionProperty, value); }
        }

        public object CurrentClippingBox
        {
            get { return (object)GetValue(CurrentClippingBoxProperty); }
            set { SetValue(CurrentClippingBoxProperty, value); }
        }

        public Visibility ClippingBoxToolsVisibility
        {
            get { return (Visibility)GetValue(ClippingBoxToolsVisibilityProperty); }
            set { SetValue(ClippingBoxToolsVisibilityProperty, value); }
        }

        /// <summary>
        /// Escape on the measure tool sets this to false; nothing else in this class changes it.
        /// </summary>
        public bool IsMeasuring
        {
            get { return (bool)GetValue(IsMeasuringProperty); }
            set { SetValue(IsMeasuringProperty, value); }
        }

        public bool IsMeasuringEnabled
        {
            get { return (bool)GetValue(IsMeasuringEnabledProperty); }
            set { SetValue(IsMeasuringEnabledProperty, value); }
        }


        public Visibility MeasureToolVisibility
        {
            get { return (Visibility)GetValue(MeasureToolVisibilityProperty); }
            set { SetValue(MeasureToolVisibilityProperty, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each part is looked up by name and cast with as. A template that omits a part, or uses
        /// another type for it, loses that behaviour without an error.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The view-state panel is passed to UIHelper.SetFixedWidthForChildren only when it is
            // present.
            Panel applicableResource = GetTemplateChild("PART_ViewStatePanel") as Panel;
            if (applicableResource != null)
            {
                UIHelper.SetFixedWidthForChildren(applicableResource);
            }
            // Only the Unchecked event is handled; nothing here sets IsPan when the toggle is
            // checked.
            ToggleButton pan = GetTemplateChild("PART_Pan") as ToggleButton;
            if (pan != null)
            {
                pan.Unchecked += (s, e) =>
                {
                    InvokeViewActionEvent("Pan");
                };
            }
            ToggleButton rotate = GetTemplateChild("PART_Rotate") as ToggleButton;
            if (rotate != null)
            {
                rotate.Unchecked += (s, e) =>
                {
                    InvokeViewActionEvent("Rotate");
                };
            }
            ToggleButton zoom = GetTemplateChild("PART_Zoom") as ToggleButton;
            if (zoom != null)
            {
                zoom.Unchecked += (s, e) =>
                {
                    InvokeViewActionEvent("Zoom");
                };
            }
            // The action string is "ZoomWindow", not the part or property name, matching the value
            // SelectZoom expects from the combo box.
            ToggleButton zoomByWindow = GetTemplateChild("PART_ZoomByWindow") as ToggleButton;
            if (zoomByWindow != null)
            {
                zoomByWindow.Unchecked += (s, e) =>
                {
                    InvokeViewActionEvent("ZoomWindow");
                };
            }
            // The combo box raises its own checkbox and selection events. All three handlers
            // assume the sender is this MainHeaderPanelComboBox and that its items are
            // ListItemImageData.
            MainHeaderPanelComboBox zoomCombo = GetTemplateChild("PART_ZoomCombo") as MainHeaderPanelComboBox;
            if (zoomCombo != null)
            {
                zoomCombo.CheckBoxChecked += Chb_Checked;
                zoomCombo.CheckBoxUnChecked += Chb_Unchecked;
                zoomCombo.ComboBoxSelectionChanged += Cb_SelectionChanged;
            }

            // Escape is caught only while the measure tool checkbox has keyboard focus, since the
            // handler is on its KeyDown.
            CheckBox measureTool = GetTemplateChild("PART_MeasureTool") as CheckBox;
            if (measureTool != null)
            {
                measureTool.KeyDown += OnKeyDownHandler;
            }    
        }

        private void Chb_Checked(object sender, RoutedEventArgs e)
        {
            SelectZoom(sender);
        }

        /// <summary>
        /// Reads the selected item's Value as a string and sets only the matching flag to true. No
        /// flag is cleared here, and an unknown string changes nothing. If the sender is not the
        /// combo box, or the selected item is of another type, it throws NullReferenceException; a
        /// non-string Value throws InvalidCastException. Example: with the "ZoomWindow" item
        /// selected, a check sets IsZoomByWindow.
        /// </summary>
        private void SelectZoom(object sender)
        {
            string action = (string)((sender as MainHeaderPanelComboBox).SelectedItem as ListItemImageData).Value;
            switch (action)
            {
                case "Zoom":
                    IsZoom = true;
                    break;
                case "ZoomWindow":
                    IsZoomByWindow = true;
                    break;
                case "Pan":
                    IsPan = true;
                    break;
                case "Rotate":
                    IsRotate = true;
                    break;
            }
        }

        /// <summary>
        /// Reports the currently selected action as unchecked. Unlike the check path, no flag is
        /// changed here.
        /// </summary>
        private void Chb_Unchecked(object sender, RoutedEventArgs e)
        {
            string action = (string)((sender as MainHeaderPanelComboBox).SelectedItem as ListItemImageData).Value;
            ViewActionUnchecked?.Invoke(this, new ViewActionEventArgs(action));
        }

        /// <summary>
        /// Order matters. Every item is first reported as unchecked, then the new item's flag is
        /// set, then the combo box is marked checked. If the items are Zoom, ZoomWindow, Pan and
        /// Rotate, selecting "Pan" raises ViewActionUnchecked four times, "Pan" included, and only
        /// then is IsPan set to true. Listeners therefore react to those events before the new flag
        /// is set.
        /// </summary>
        private void Cb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            UnSelectAllZooms(sender);
            SelectZoom(sender);
            MainHeaderPanelComboBox comboBox = sender as MainHeaderPanelComboBox;
            if (comboBox != null)
            {
                comboBox.IsChecked = true;
            }
        }

        /// <summary>
        /// Iterates ItemsSource and casts each item to ListItemImageData, so a null source or an
        /// item of another type throws. The selected item is not skipped.
        /// </summary>
        private void UnSelectAllZooms(object sender)
        {
            foreach (ListItemImageData item in (sender as MainHeaderPanelComboBox).ItemsSource)
            {
                ViewActionUnchecked?.Invoke(this, new ViewActionEventArgs((string)item.Value));
            }
        }

        /// <summary>
        /// The null-conditional call makes raising with no subscribers a no-op.
        /// </summary>
        private void InvokeViewActionEvent(string action)
        {
            ViewActionUnchecked?.Invoke(this, new ViewActionEventArgs(action));
        }

        #endregion
    }
}
