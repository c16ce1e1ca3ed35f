using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GALVENO.UI
{
    /// <summary>
    /// A button with a checked state used in expanders.
    /// </summary>
    /// <remarks>
    /// Clicking on the button toggles its checked state.
    /// </remarks>
    [TemplateVisualState(GroupName = "CheckStates", Name = "Checked")]
    [TemplateVisualState(GroupName = "CheckStates", Name = "Unchecked")]
    public class ExpanderButton : ButtonBase, IExpanderButton
    {
        #region Properties

        /// <summary>
        /// Identifies the IsChecked dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ExpanderButton),
                new PropertyMetadata(false, IsCheckedChangedCallback));

        /// <summary>
        /// Gets or sets a value indicating whether or not the current state is
        /// checked.
        /// </summary>
        [Category("Appearance"), TypeConverter(typeof(NullableBoolConverter))]
        public bool? IsChecked
        {
            get => (bool?)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }


        #endregion

        #region Events

        /// <summary>
        /// Occurs when the current state is checked.
        /// </summary>
        [Category("Behavior")]
        public event RoutedEventHandler Checked;

        /// <summary>
        /// Occurs when the current state is unchecked.
        /// </summary>
        [Category("Behavior")]
        public event RoutedEventHandler Unchecked;


        #endregion

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpanderButton"/>
        /// class.
        /// </summary>
        public ExpanderButton()
        {
            // Looks up the style keyed by this type in theme resources rather than inheriting the
            // ButtonBase style.
            DefaultStyleKey = typeof(ExpanderButton);
            IsTabStop = true;
        }

        /// <summary>
        /// Apply controlTemplate.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Sets the visual state without transitions so the initial look matches IsChecked at
            // once.
            UpdateStates(false);
        }

        /// <summary>
        /// Handles changing current state when the inherited
        /// <see cref="ButtonBase.Click"/> method is raised.
        /// </summary>
        protected override void OnClick()
        {
            // A null (indeterminate) state becomes checked on click; otherwise the value flips.
            IsChecked = IsChecked.HasValue ? !IsChecked.Value : true;

            if (IsChecked.Value)
            {
                NotifyChecked();
            }
            else
            {
                NotifyUnchecked();
            }

            // Checked or Unchecked is raised before base.OnClick, so Click handlers and the
            // command see the new state.
            base.OnClick();
        }

        /// <summary>
        /// Invoked when an unhandled <see cref="UIElement.GotFocus"/>
        /// attached event reaches an element in its route that is derived from
        /// this class.  Implements <see
        /// cref="System.Windows.UIElement.OnGotFocus"/>.
        /// </summary>
        /// <param name="e"><see cref="RoutedEventArgs"/> that contains
        /// the event data.</param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            UpdateStates(true);
        }

        /// <summary>
        /// Invoked when an unhandled <see cref="UIElement.LostFocus"/>
        /// attached event reaches an element in its route that is derived from
        /// this class.  Implements <see
        /// cref="System.Windows.UIElement.OnLostFocus"/>.
        /// </summary>
        /// <param name="e"><see cref="RoutedEventArgs"/> that contains
        /// the event data.</param>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            UpdateStates(true);
        }

        private static void IsCheckedChangedCallback(DependencyObject obj,
            DependencyPropertyChangedEventArgs args)
        {
            // Any change to IsChecked, including from code or bindings, updates the visual state;
            // Checked and Unchecked are raised only by clicks.
            if (obj is ExpanderButton)
            {
                (obj as ExpanderButton).UpdateStates(true);
            }
        }

        private void NotifyChecked()
        {
            if (Checked != null)
            {
                Checked(this, new RoutedEventArgs());
            }
        }

        private void NotifyUnchecked()
        {
            if (Unchecked != null)
            {
                Unchecked(this, new RoutedEventArgs());
            }
        }

        private void UpdateStates(bool useTransitions)
        {
            // Null is shown as Unchecked; no indeterminate visual state exists.
            if (IsChecked.HasValue && IsChecked.Value)
                VisualStateManager.GoToState(this, "Checked", useTransitions);
            else
                VisualStateManager.GoToState(this, "Unchecked", useTransitions);

            if (IsFocused)
                VisualStateManager.GoToState(this, "Focused", useTransitions);
            else
                VisualStateManager.GoToState(this, "Unfocused", useTransitions);
        }


        #endregion
    }
}
