/*
 * Edits a double through a text box, optionally formatting and parsing it with an IValueConverter
 * and its parameter. The change callbacks of Value, Converter and ConverterParameter mirror those
 * properties into private fields, and UpdateEditor renders the text from those fields. Text flows
 * back only when WriteValue runs, on focus loss or on Enter. WriteValue sets the private field
 * before Value, so its own write does not re-render the text the user typed. Any exception while
 * writing back is reported in an error dialog.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace SyneLin.Controls
{
    /// <summary>
    /// Interaction logic for DoubleValueInputControl.xaml
    /// </summary>
    public partial class DoubleValueInputControl : UserControl
    {
        /// <summary>
        /// Cached copy of Value. It starts at 0.0 like the property default, so the constructor's
        /// UpdateEditor shows the default.
        /// </summary>
        double myValue;
        IValueConverter myConverter;
        object myConverterParameter = null;
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(DoubleValueInputControl), new PropertyMetadata(0.0, OnValuePropertyChanged));
        public static readonly DependencyProperty ConverterProperty = DependencyProperty.Register("Converter", typeof(IValueConverter), typeof(DoubleValueInputControl), new PropertyMetadata(null, OnConverterPropertyChanged));
        public static readonly DependencyProperty ConverterParameterProperty = DependencyProperty.Register("ConverterParameter", typeof(object), typeof(DoubleValueInputControl), new PropertyMetadata(null, OnConverterParameterPropertyChanged));

        /// <summary>
        /// Re-renders only when the new value differs from the cached one. NaN compares unequal
        /// even to NaN, so a NaN value re-renders whenever this callback runs.
        /// </summary>
        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DoubleValueInputControl myControl = d as DoubleValueInputControl;
            if (myControl != null)
            {
                if (e.NewValue == null)
                {
                    myControl.myValue = double.NaN;
                    myControl.UpdateEditor();
                    return;
                }
                if (myControl.myValue != (double)e.NewValue)
                {
                    myControl.myValue = (double)e.NewValue;
                    myControl.UpdateEditor();
                }
            }
        }

        /// <summary>
        /// Setting the converter to null only clears the field. The text keeps its last converted
        /// form until something else calls UpdateEditor.
        /// </summary>
        private static void OnConverterPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DoubleValueInputControl myControl = d as DoubleValueInputControl;
            if (myControl != null)
            {
                if (e.NewValue == null)
                {
                    myControl.myConverter = null;
                    return;
                }
                myControl.myConverter = e.NewValue as IValueConverter;
                myControl.UpdateEditor();
            }
        }

        /// <summary>
        /// The parameter is always stored, but the editor is refreshed only for a non-null
        /// parameter.
        /// </summary>
        private static void OnConverterParameterPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dc = d as DoubleValueInputControl;

            if (dc != null)
            {
                dc.myConverterParameter = e.NewValue;
                if (dc.myConverterParameter != null)
                {
                    dc.UpdateEditor();
                }
            }
        }

        public DoubleValueInputControl()
        {
            InitializeComponent();
            UpdateEditor();
            // LostFocus is a bubbling routed event, so focus leaving the inner text box also
            // commits its text.
            this.LostFocus += TextInputControl_LostFocus;

            this.myTextbox.MouseDoubleClick += myTextbox_MouseDoubleClick;
        }

        private void myTextbox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.myTextbox.SelectAll();
        }

        void TextInputControl_LostFocus(object sender, RoutedEventArgs e)
        {
            WriteValue();
        }

        /// <summary>
        /// Commits only when the text differs from what the current value would display, so leaving
        /// focus without editing writes nothing. Example with no converter: value 3 shows "3", and
        /// typing "3.50" parses to 3.5. Because myValue is set before Value, the change callback
        /// finds them equal and leaves "3.50" in the box.
        /// </summary>
        void WriteValue()
        {
            try
            {
                string displayText = string.Empty;
                if (myConverter == null)
                {
                    displayText = myValue.ToString();
                }
                else
                {
                    object textobject = myConverter.Convert(myValue, typeof(string), myConverterParameter, System.Threading.Thread.CurrentThread.CurrentUICulture);
                    if (textobject != null)
                        displayText = textobject.ToString();
                }
                if (this.myTextbox.Text != displayText)
                {
                    double newvalue = 0;
                    // Unparseable text falls back to the current value. With a converter, the
                    // ConvertBack result below overrides this parse.
                    if (!double.TryParse(this.myTextbox.Text, out newvalue))
                    {
                        newvalue = myValue;
                    }

                    // Empty text means NaN, with or without a converter.
                    if (string.IsNullOrEmpty(this.myTextbox.Text))
                    {
                        newvalue = double.NaN;
                    }
                    else if (myConverter != null)
                    {
                        object result = null;

                        // If ConvertBack throws, the finally block still assigns a fallback. The
                        // exception then reaches the outer catch, so neither myValue nor Value
                        // changes.
                        try
                        {
                            result = myConverter.ConvertBack(this.myTextbox.Text, typeof(double), myConverterParameter, System.Threading.Thread.CurrentThread.CurrentUICulture);
                        }
                        finally
                        {
                            // A null or UnsetValue result keeps the current value. Any other
                            // result must be a boxed double, or the cast throws into the outer
                            // catch.
                            if (result != null && result != DependencyProperty.UnsetValue)
                                newvalue = (double)result;
                            else
                                newvalue = myValue;
                        }
                    }

                    myValue = newvalue;
                    this.Value = newvalue;
                }
            }
            catch
            {
                // The error dialog is modal and shows the rejected text.
                MessageDialog.Error(string.Format(Properties.Resources.ErrValue, this.myTextbox.Text), null);
            }
        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public IValueConverter Converter
        {
            get { return (IValueConverter)GetValue(ConverterProperty); }
            set { SetValue(ConverterProperty, value); }
        }

        public object ConverterParameter
        {
            get { return GetValue(ConverterParameterProperty); }
            set { SetValue(ConverterParameterProperty, value); }
        }

        /// <summary>
        /// With a converter, formats using the current UI culture. A null converter result leaves
        /// the text unchanged.
        /// </summary>
        void UpdateEditor()
        {
            if (myConverter == null)
            {
                myTextbox.Text = myValue.ToString();
                return;
            }
            object result = myConverter.Convert(myValue, typeof(string), myConverterParameter, System.Threading.Thread.CurrentThread.CurrentUICulture);
            if (result != null)
                myTextbox.Text = result.ToString();
        }

        /// <summary>
        /// Preview key-up tunnels, so Enter commits here before the text box itself receives the
        /// key.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                WriteValue();
            }

            base.OnPreviewKeyUp(e);
        }
    }
}
