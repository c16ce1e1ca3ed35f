/*
 * Serves as the base editor control that ties one IPropertyGridItem to its row label. The main
 * constructor subscribes to the item's PropertyChanged and ValueError and to the label's mouse
 * events, and Unloaded or DirectUnload removes those subscriptions. Item changes update the label
 * text, tooltip and colours, or go to SetPropertyShow for Show and for header CanWrite changes.
 * IsSelected recolours the label and raises IsSelectedChanged.
 */
namespace SyneLin.Controls.PropertyGrid
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    public class ValueEditorBase : ContentControl, IPropertyValueEditor
    {
        public PropertyGridLabel Label { get; private set; }

        public IPropertyGridItem Property { get; private set; }

        /// <summary>
        /// Receives the category, an id (PgId, or Name, or empty for a header) and a flag. It is
        /// called with Show for value items and with CanWrite for headers.
        /// </summary>
        public Action<string, string, bool> SetPropertyShow { get; set; }

        /// <summary>
        /// This flag guards against a double subscription. SubscribeEvents runs only from the
        /// constructor, so after Unloaded the editor stops following the item even if it is loaded
        /// again.
        /// </summary>
        private bool bSubscribed = false;
        private bool myIsSelected;

        /// <summary>
        /// This constructor leaves Property and Label null and subscribes to nothing.
        /// </summary>
        public ValueEditorBase()
        {
            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
        }

        public ValueEditorBase(PropertyGridLabel label, IPropertyGridItem property)
        {
            Property = property;
            Label = label;
            BorderThickness = new Thickness(0);
            Margin = new Thickness(0);
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            this.HorizontalContentAlignment = HorizontalAlignment.Stretch;

            SubscribeEvents();
            Unloaded += ValueEditorBase_Unloaded;

            // Tab skips the editor itself, and Continue lets focus move on into and past its
            // children.
            this.SetValue(KeyboardNavigation.IsTabStopProperty, false);
            this.SetValue(KeyboardNavigation.TabNavigationProperty, KeyboardNavigationMode.Continue);
        }

        private void SubscribeEvents()
        {
            if (!bSubscribed)
            {
                if (Property != null)
                {
                    Property.PropertyChanged += OnPropertyChanged;
                    Property.ValueError += OnValueError;
                }

                if (Label != null)
                {
                    Label.MouseLeftButtonDown += Label_MouseLeftButtonDown;
                    Label.MouseLeftButtonUp += Label_MouseLeftButtonUp;
                    // The label colours and tooltip are applied once at subscription and then
                    // updated from change notifications.
                    LabelColorSet();
                    SetToolTip();
                }
                bSubscribed = true;
            }
        }

        private void UnsubscribeEvents()
        {
            if (bSubscribed)
            {
                if (Property != null)
                {
                    Property.PropertyChanged -= OnPropertyChanged;
                    Property.ValueError -= OnValueError;
                }

                if (Label != null)
                {
                    Label.MouseLeftButtonDown -= Label_MouseLeftButtonDown;
                    Label.MouseLeftButtonUp -= Label_MouseLeftButtonUp;
                }

                bSubscribed = false;
            }
        }

        public virtual void DirectSetValue()
        {
        }

        private void ValueEditorBase_Unloaded(object sender, RoutedEventArgs e)
        {
            this.UnsubscribeEvents();
        }

        public void DirectUnload()
        {
            // Runs the same cleanup as the Unloaded event without needing that event.
            ValueEditorBase_Unloaded(null, null);
        }

        public virtual void SetFocus()
        {
        }

        protected virtual void OnValueError(object sender, ExceptionEventArgs e)
        {
        }

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A Show change is only forwarded. The label itself is not hidden here.
            if (e.PropertyName == "Show")
            {
                if (SetPropertyShow != null)
                {
                    SetPropertyShow(Property.Category, Property.PgId ?? Property.Name, Property.Show);
                }
            }
            else if (Label != null)
            {
                if (e.PropertyName == "DisplayName")
                {
                    // Only a TextBlock label is updated. Other label content keeps its old text.
                    var tb = Label.Content as TextBlock;
                    if (tb != null)
                    {
                        tb.Text = Property.DisplayName.ToString();
                    }
                }
                else if (e.PropertyName == "ToolTip")
                {
                    SetToolTip();
                }
            }

            // For a header only CanWrite matters, and it is passed on with an empty id. For a
            // value item, any change recolours the label, which picks up the current CanWrite and
            // selection state.
            if (Property.IsHeader)
            {
                if (e.PropertyName == "CanWrite")
                {
                    if (SetPropertyShow != null)
                    {
                        SetPropertyShow(Property.Category, string.Empty, Property.CanWrite);
                    }
                }
            }
            else if (Label != null)
            {
                LabelColorSet();
            }
        }

        private void SetToolTip()
        {
            var tooltip = Property.ToolTip;
            // A non-empty string becomes a wrapped tooltip, and an empty string or null leaves any
            // earlier tooltip in place. Other objects are set as the tooltip unchanged.
            if (tooltip is string)
            {
                if (!string.IsNullOrEmpty((string)tooltip))
                {
                    ControlUtil.SetToolTipWrapping(Label, (string)tooltip, 320d);
                }
            }
            else if (tooltip != null)
            {
                ToolTipService.SetToolTip(Label, tooltip);
            }
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // An editor without a label ignores focus events completely. With a label, GotFocus
            // reaches the base class only while the item is writable.
            if (Label == null)
            {
                return;
            }

            if (Property.CanWrite)
            {
                base.OnGotFocus(e);
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            if (Label == null)
            {
                return;
            }

            base.OnLostFocus(e);
        }

        private void Label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops it from routing further. Focus moves to the editor
            // when the button is released.
            e.Handled = true;
        }

        private void Label_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Focus();
        }

        public bool IsSelected
        {
            get
            {
                return myIsSelected;
            }

            set
            {
                // Repeated assignments of the same value neither recolour the label nor raise the
                // event.
                if (myIsSelected != value)
                {
                    myIsSelected = value;
                    if (Label != null)
                    {
                        LabelColorSet();
                    }

                    IsSelectedChanged?.Invoke(this, new IsSelectedChangedEventArgs(value));
                }
            }
        }

        public delegate void IsSelectedChangedEventHandler(object sender, IsSelectedChangedEventArgs e);

        public event IsSelectedChangedEventHandler IsSelectedChanged;

        private void LabelColorSet()
        {
            // Invoke runs the delegate synchronously on the UI thread, so the label can be
            // recoloured from a notification raised on another thread.
            base.Dispatcher.Invoke((System.Action)(() =>
           {
               // Selected uses the focus background with white text. Otherwise the background is
               // white, with black text for a writable item and gray for a read-only one.
               if (this.myIsSelected)
               {
                   Label.Background = new SolidColorBrush(PropertyGrid.backgroundColorFocused);
                   Label.Foreground = new SolidColorBrush(Colors.White);
               }
               else
               {
                   Label.Background = new SolidColorBrush(Colors.White);
                   if (Property.CanWrite)
                   {
                       Label.Foreground = new SolidColorBrush(Colors.Black);
                   }
                   else
                   {
                       Label.Foreground = new SolidColorBrush(Colors.Gray);
                   }
               }
           }));
        }
    }

    /// <summary>
    /// Carries the exception that PGItem or PGCategory reports through ValueError.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception eventException)
        {
            this.EventException = eventException;
        }

        public Exception EventException { get; set; }
    }
}
