using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace GALVENO.UI.Common.Controls
{
    /// <summary>
    /// Numeric up-down control with minimum, maximum and step for the value.
    /// </summary>
    [TemplatePart(Name = TextBoxTemplatePart, Type = typeof(TextBox))]
    public class NumericUpDown : Control
    {
        /// <summary>
        /// The Dependency property identifying the MinValue property.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
                nameof(MinValue),
                typeof(double),
                typeof(NumericUpDown),
      new FrameworkPropertyMetadata(0.0, OnMinValueChanged, CoerceMinValue));

        /// <summary>
        /// The Dependency property identifying the Value property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
                nameof(Value),
                typeof(double),
                typeof(NumericUpDown),
                new FrameworkPropertyMetadata(
                0.0,
                OnValueChanged,
                CoerceValue));

        /// <summary>
        /// The Dependency property identifying the MaxValue property.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
                nameof(MaxValue),
                typeof(double),
                typeof(NumericUpDown),
                new FrameworkPropertyMetadata(
                10.0,
                OnMaxValueChanged,
                CoerceMaxValue));
        /// <summary>
        /// The Dependency property identifying the ValueStep property.
        /// </summary>
        public static readonly DependencyProperty ValueStepProperty = DependencyProperty.Register(
                nameof(ValueStep),
                typeof(double),
                typeof(NumericUpDown),
                new UIPropertyMetadata(1.0));

        /// <summary>
        /// The Dependency property hooked to Value changed event.
        /// </summary>
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
                nameof(ValueChanged),
                RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<double>),
                typeof(NumericUpDown));

        #region template constatnts

        /// <summary>
        /// The text box template part.
        /// </summary>
        private const string TextBoxTemplatePart = "PART_TextBox";

        #endregion template constatnts

        #region static routed commands
        /// <summary>
        /// The increase command.
        /// </summary>
        private static RoutedCommand increaseCommand;

        /// <summary>
        /// The decrease command.
        /// </summary>
        private static RoutedCommand decreaseCommand;

        #endregion static routed commands

        #region fields

        /// <summary>
        /// The text box.
        /// </summary>
        private TextBox textBox;
        #endregion fields

        /// <summary>
        /// Initializes static members of the <see cref="NumericUpDown"/> class.
        /// </summary>
        static NumericUpDown()
        {
            // Picks up the theme style keyed by NumericUpDown. OnApplyTemplate then looks for
            // PART_TextBox in that template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NumericUpDown), new FrameworkPropertyMetadata(typeof(NumericUpDown)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericUpDown"/> class.
        /// </summary>
        public NumericUpDown()
        {
            InitializeCommands();
        }

        /// <summary>
        /// Occurs when [value changed].
        /// </summary>
        public event RoutedPropertyChangedEventHandler<double> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        /// <summary>
        /// Gets the increase command.
        /// </summary>
        public static RoutedCommand IncreaseCommand
        {
            get
            {
                return increaseCommand;
            }
        }

        /// <summary>
        /// Gets the decrease command.
        /// </summary>
        public static RoutedCommand DecreaseCommand
        {
            get
            {
                return decreaseCommand;
            }
        }

        #region properties

        /// <summary>
        /// Gets or sets the min value.
        /// </summary>
        public double MinValue
        {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Gets or sets the max value.
        /// </summary>
        public double MaxValue
        {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value step.
        /// </summary>
        public double ValueStep
        {
            get { return (double)GetValue(ValueStepProperty); }
            set { SetValue(ValueStepProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value step type.
        /// </summary>
        public StepType ValueStepType { get; set; }

        /// <summary>
        /// Gets or sets the value converter.
        /// </summary>
        public IValueConverter ValueConverter { get; set; }

        /// <summary>
        /// Gets or sets the string format.
        /// </summary>
        /// <value>
        /// The string format.
        /// </value>
        public string StringFormat { get; set; }
        #endregion properties

        /// <summary>
        /// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The text box part is optional. A template without it, or with another type under
            // that name, leaves textBox null and no binding is made.
            textBox = Template.FindName(TextBoxTemplatePart, this) as TextBox;

            if (textBox != null)
            {
                // ValueConverter and StringFormat are plain properties read only here. Changing
                // them after the template is applied has no effect until it is applied again. With
                // neither set, the text box is left as the template defines it.
                if (ValueConverter != null || !string.IsNullOrEmpty(StringFormat))
                {
                    // TwoWay, so text typed into the box is written back to Value, where
                    // CoerceValue clamps it into range.
                    Binding binding = new Binding(ValueProperty.Name)
                    {
                        Source = this,
                        Mode = BindingMode.TwoWay
                    };
                    binding.Converter = ValueConverter;
                    binding.StringFormat = StringFormat;
                    textBox.SetBinding(TextBox.TextProperty, binding);
                }
            }
        }

        /// <summary>
        /// Called before the <see cref="E:System.Windows.UIElement.KeyUp" /> event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            switch (e.Key)
            {
                // The class Up and Down key bindings step on key-down, except in the text box, which
                // takes the key-down for its caret; only there is the step made on key-up.
                case Key.Up:
                    if (e.OriginalSource == textBox) OnIncrease();
                    break;
                case Key.Down:
                    if (e.OriginalSource == textBox) OnDecrease();
                    break;
                case Key.Home:
                    // Home and End jump straight to the current limits.
                    Value = MinValue;
                    break;
                case Key.End:
                    Value = MaxValue;
                    break;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Metod raises the <see cref="ValueChanged"/> event.
        /// </summary>
        /// <param name="args">The event args.</param>
        protected virtual void OnValueChanged(RoutedPropertyChangedEventArgs<double> args)
        {
            // This is called from the property-changed callback, so the args carry the coerced old
            // and new values, and the event bubbles to ancestors.
            RaiseEvent(args);
        }

        /// <summary>
        /// Occurs when increase command is invoked.
        /// </summary>
        protected virtual void OnIncrease()
        {
            if (this.ValueStepType == StepType.Multiply)
            {
                // Multiply mode scales the value. Value 2 with step 10 gives 20, which is then
                // clamped to MaxValue (10 by default). A Value of 0 stays 0 in this mode.
                Value = (double)NumericUpDown.CoerceValue(this, Value * ValueStep);
            }
            else
            {
                Value = (double)NumericUpDown.CoerceValue(this, Value + ValueStep);
            }
        }

        /// <summary>
        /// Occurs when decrease command is invoked.
        /// </summary>
        protected virtual void OnDecrease()
        {
            // A zero step in Multiply mode falls through to subtracting zero. This leaves Value
            // unchanged instead of dividing by zero.
            if (this.ValueStepType == StepType.Multiply && this.ValueStep != 0)
            {
                // Value 20 with step 10 gives 2, which is raised to MinValue if it falls below it.
                Value = (double)NumericUpDown.CoerceValue(this, Value / ValueStep);
            }
            else
            {
                Value = (double)NumericUpDown.CoerceValue(this, Value - ValueStep);
            }
        }

        /// <summary>
        /// Coerces min value.
        /// </summary>
        private static object CoerceMinValue(DependencyObject element, object value)
        {
            // MinValue is never adjusted. When the limits conflict, MaxValue is raised to meet it
            // instead.
            return value;
        }

        /// <summary>
        /// Coerces value.
        /// </summary>
        private static object CoerceValue(DependencyObject element, object value)
        {
            double newValue = (double)value;
            NumericUpDown nud = (NumericUpDown)element;
            // Clamps the value to [MinValue, MaxValue]. With the defaults 0 and 10, 12 becomes 10
            // and -3 becomes 0. Because Math.Max is applied last, MinValue wins if it ever exceeds
            // MaxValue.
            newValue = Math.Max(nud.MinValue, Math.Min(nud.MaxValue, newValue));

            return newValue;
        }

        /// <summary>
        /// Coerces maximum value.
        /// </summary>
        private static object CoerceMaxValue(DependencyObject element, object value)
        {
            NumericUpDown nud = (NumericUpDown)element;
            double newValue = (double)value;
            // Keeps MaxValue at least MinValue. With MinValue 5, setting MaxValue to 3 stores 5.
            return Math.Max(newValue, nud.MinValue);
        }

        /// <summary>
        /// Called when [minimum value changed].
        /// </summary>
        private static void OnMinValueChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
        {
            // MaxValue is recoerced first so that Value is then clamped against the updated
            // maximum. For example, with limits 0..10 and Value 8, setting MinValue to 12 raises
            // MaxValue to 12 and then Value to 12.
            element.CoerceValue(MaxValueProperty);
            element.CoerceValue(ValueProperty);
        }

        /// <summary>
        /// Called when [value changed].
        /// </summary>
        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            NumericUpDown nud = (NumericUpDown)obj;

            // Construct
            RoutedPropertyChangedEventArgs<double> e = new RoutedPropertyChangedEventArgs<double>(
                (double)args.OldValue, (double)args.NewValue, ValueChangedEvent);

            nud.OnValueChanged(e);
        }

        /// <summary>
        /// Called when [maximum value changed].
        /// </summary>
        private static void OnMaxValueChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
        {
            // Value is recoerced so that lowering MaxValue below it pulls Value down.
            element.CoerceValue(ValueProperty);
        }

        /// <summary>
        /// Sets the command event handlers.
        /// </summary>
        private static void InitializeCommands()
        {
            // Class-level bindings map the Up and Down keys to these commands for every
            // NumericUpDown.
            increaseCommand = new RoutedCommand("IncreaseCommand", typeof(NumericUpDown));
            CommandManager.RegisterClassCommandBinding(typeof(NumericUpDown), new CommandBinding(increaseCommand, OnIncreaseCommand));
            CommandManager.RegisterClassInputBinding(typeof(NumericUpDown), new InputBinding(increaseCommand, new KeyGesture(Key.Up)));
            decreaseCommand = new RoutedCommand("DecreaseCommand", typeof(NumericUpDown));
            CommandManager.RegisterClassCommandBinding(typeof(NumericUpDown), new CommandBinding(decreaseCommand, OnDecreaseCommand));
            CommandManager.RegisterClassInputBinding(typeof(NumericUpDown), new InputBinding(decreaseCommand, new KeyGesture(Key.Down)));
        }

        /// <summary>
        /// Called when increase command is envoked.
        /// </summary>
        private static void OnIncreaseCommand(object sender, ExecutedRoutedEventArgs e)
        {
            // Class command handlers get the control as sender. The cast skips any other sender.
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                nud.OnIncrease();
            }
        }

        /// <summary>
        /// Called when decrease command is envoked.
        /// </summary>
        private static void OnDecreaseCommand(object sender, ExecutedRoutedEventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            if (nud != null)
            {
                nud.OnDecrease();
            }
        }
    }
}
