/*
 * Shows a boolean as a clickable text that switches between a Yes and a No caption on myButton.
 * Value is a dependency property whose change callback redraws the button; a click flips it and
 * pushes it to any bound source. YesBolted makes the Yes caption bold.
 */
using System.Runtime.CompilerServices;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Input;


namespace SyneLin.Controls
{
    /// <summary>
    /// Interaction logic for YesNoControl.xaml
    /// </summary>
    public partial class YesNoControl : ContentControl
    {
        private bool myYesBolted = false;
        public static readonly DependencyProperty valueProperty = DependencyProperty.Register("Value", typeof(bool), typeof(YesNoControl), new PropertyMetadata(false, new PropertyChangedCallback(OnValueChanged)));

        /// <summary>
        /// Defaults carry their own padding; captions assigned through TextYes or TextNo are padded
        /// by _Text with ten spaces on each side instead.
        /// </summary>
        private string textYes = "     Yes    ";
        private string textNo = "     No     ";


        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            YesNoControl yesNoC = d as YesNoControl;
            yesNoC.UpdateTextButton();
        }
        public YesNoControl()
        {
            InitializeComponent();
            Focusable = false;
        }
        public bool YesBolted
        {
            get
            {
                return myYesBolted;
            }
            set
            {
                if (myYesBolted != value)
                {
                    myYesBolted = value;
                    UpdateTextButton();
                }
            }
        }
        public bool Value
        {
            get
            {
                return (bool)GetValue(valueProperty);
            }
            set
            {
                SetValue(valueProperty, value);
            }
        }

        public string TextYes
        {
            get
            {
                return textYes;
            }
            // Refreshes the button only while it shows this caption; font weight is left to
            // UpdateTextButton.
            set
            {
                textYes = _Text(value);
                if (Value)
                    myButton.Text = textYes;
            }
        }
        public string TextNo
        {
            get
            {
                return textNo;
            }
            set
            {
                textNo = _Text(value);
                if (Value == false)
                    myButton.Text = textNo;
            }
        }
        string _Text(string txt)
        { return "          " + txt + "          "; }

        /// <summary>
        /// Bold applies only to the Yes state and only with YesBolted; the No state always resets
        /// to normal weight.
        /// </summary>
        private void UpdateTextButton()
        {
            if (Value)
            {
                myButton.Text = textYes;
                if (myYesBolted)
                    myButton.FontWeight = FontWeights.Bold;
                else
                    myButton.FontWeight = FontWeights.Normal;
            }
            else
            {

                myButton.Text = textNo;
                myButton.FontWeight = FontWeights.Normal;
            }
        }

        /// <summary>
        /// With Value left at its default of false the change callback never fires, so this call is
        /// what first puts a caption on the button.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateTextButton();
        }

        private void myButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Value = !Value;
            // Pushes the new value to the bound source at once, whatever the binding's
            // UpdateSourceTrigger; with no binding the expression is null and nothing happens.
            GetBindingExpression(valueProperty)?.UpdateSource();
        }

        private void ContentControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Dims the button to 60 % opacity while the control is disabled.
            this.myButton.Opacity = (bool)e.NewValue ? 1.0 : 0.6;
        }
    }
}
