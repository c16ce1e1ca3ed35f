/*
 * WPF controls for a store-driven property grid: the controls take their look from state passed to
 * OnStateChanged overrides and report user input by dispatching actions to Store rather than
 * editing values themselves. PGControl, StandardPGControl and StandardPGWithUnitsControl stack up
 * change notification, label, tooltip, read-only and automation state, and a unit suffix, and the
 * combobox control builds on that chain. LabelBlock turns label text with '^' and '_' markers into
 * a TextBlock of plain, raised and lowered runs through TypographyParser. That parser chains
 * Tokenizer, which turns characters into tokens, and Parser, a state machine that tags each token
 * with a setting and then merges neighbours with the same setting. PropertyGrid is the outer
 * container: it loads the shared theme resources and keeps Tab focus inside itself.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using PrideZa.PropertyGrid.Presentation.Controls;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Presentation.Groups;
using System.Windows.Input;
using System.Windows.Automation;
using PrideZa.PropertyGrid.Controls.TypographyParsing;
using System.Windows.Documents;
using System.Windows;
using System.ComponentModel;
using System;
using System.Windows.Media;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Toolkit.Units;
using ValidationResult = PrideZa.PropertyGrid.DataAccess.ValidationResult;

namespace PrideZa.PropertyGrid.Controls
{
    /// <summary>
    /// Group header whose click asks the store to toggle collapse; state coming back sets the
    /// header text and the automation id.
    /// </summary>
    public class GroupControl : PGGroup
    {
        /// <summary>
        /// Created once and reused: SetChildren puts this same instance back as the first child on
        /// each call.
        /// </summary>
        private readonly TextBlock _tbDiplayName;

        /// <summary>
        /// Constructor
        /// </summary>
        public GroupControl()
        {
            this._tbDiplayName = new TextBlock();
            this._tbDiplayName.MouseLeftButtonUp += this._tbDiplayName_MouseLeftButtonUp;
        }

        private void _tbDiplayName_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The click only dispatches; this handler does not change the children or visibility
            // of the group itself.
            Store.Dispatch(new GroupToggleCollapsedAction());
        }

        protected override void OnStateChanged(GroupPresenterState state)
        {
            _tbDiplayName.Text = state.DisplayName;
            AutomationProperties.SetAutomationId(this, state.AutomationId);
        }

        protected override void SetChildren(IEnumerable<PGContainerItem> items)
        {
            // Children are fully replaced on every call: the header first, then the items in the
            // order given.
            this.Children.Clear();
            // Clear also removes the header, so it must be added again or the group would lose its
            // title after the first refresh.
            this.Children.Add(this._tbDiplayName);

            foreach (PGContainerItem item in items)
            {
                this.Children.Add(item);
            }
        }
    }
}

namespace PrideZa.PropertyGrid.Controls
{
    /// <summary>
    /// Label whose content is rebuilt as a new TextBlock each time Text or TextDecorations changes,
    /// with marker syntax rendered as raised or lowered runs.
    /// </summary>
    public class LabelBlock : ContentControl
    {
        #region Dependency properties

        /// <summary>
        /// A text property string to format. Superscript is marked by '^', subscript by '_'; longer parts go within round brackets.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public TextDecorationCollection TextDecorations
        {
            get { return (TextDecorationCollection)GetValue(TextDecorationsProperty); }
            set { SetValue(TextDecorationsProperty, value); }
        }

        /// <summary>
        /// The field is named ValueProperty but registers the name "Text", which is the name
        /// bindings and the Text wrapper use; its callback rebuilds the content with the current
        /// decorations.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Text", typeof(string),
            typeof(LabelBlock), new PropertyMetadata(null, new PropertyChangedCallback(OnValuePropertyChanged)));

        /// <summary>
        /// Decorations are set on the inner TextBlock, so a change here also rebuilds the whole
        /// content.
        /// </summary>
        public static readonly DependencyProperty TextDecorationsProperty = DependencyProperty.Register(
            "TextDecorations", typeof(TextDecorationCollection), typeof(LabelBlock),
            new PropertyMetadata(null, new PropertyChangedCallback(TextDecorationChanged)));

        #endregion Dependency properties

        /// <summary>
        /// Constructor
        /// </summary>
        public LabelBlock()
        {
            // With Height 30 and -5 at top and bottom, the desired layout height is 30 - 5 - 5 =
            // 20 while the control itself stays 30 high; the 12 on the right separates the label
            // from what follows.
            this.Margin = new Thickness(0, -5, 12, -5); // Left Top Right Bottom
            this.Height = 30;
            // Keeps the label itself from taking keyboard focus when tabbing.
            this.IsTabStop = false;

            this.VerticalAlignment = VerticalAlignment.Stretch;
        }

        /// <summary>
        /// Builds the content from scratch: empty text clears it, otherwise each parsed (setting,
        /// text) piece becomes one inline. Example: "m^2" gives a plain "m" followed by a smaller
        /// raised run "2".
        /// </summary>
        private void OnValueChanged(string value, TextDecorationCollection textDecoration)
        {
            // Null and empty both end here, so TypographyParser.Parse, which throws on null, is
            // never reached with null.
            if (string.IsNullOrEmpty(value))
            {
                Content = null;
                return;
            }
            TextBlock textBlock = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                TextDecorations = textDecoration
            };

            // The result is lazy; tokenizing and parsing actually run while the loop below
            // enumerates it.
            var tuples = TypographyParser.Parse(value);

            foreach (var (setting, value1) in tuples)
            {
                switch (setting)
                {
                    case TypeSetting.Normal:
                        // Normal pieces go in as plain strings and take the TextBlock's own font.
                        textBlock.Inlines.Add(value1);
                        break;

                    case TypeSetting.Top:
                        {
                            // Raised pieces are two units smaller than the TextBlock's FontSize as
                            // read here and sit at the top of the line; the subscript case uses
                            // the same size reduction. A setting not matched by these cases adds
                            // nothing.
                            var run = new Run(value1)
                            {
                                FontSize = textBlock.FontSize - 2,
                                BaselineAlignment = BaselineAlignment.Top
                            };
                            textBlock.Inlines.Add(run);
                            break;
                        }

                    case TypeSetting.Subscript:
                        {
                            var run = new Run(value1)
                            {
                                FontSize = textBlock.FontSize - 2,
                                BaselineAlignment = BaselineAlignment.Subscript
                            };
                            textBlock.Inlines.Add(run);
                            break;
                        }
                }
            }

            Content = textBlock;
        }

        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var labelBlock = (LabelBlock)d;
            // Takes the new text from the event and the decorations from the property; the other
            // callback does the reverse, so either change rebuilds with both latest values.
            labelBlock.OnValueChanged(e.NewValue as string, labelBlock.TextDecorations);
        }

        private static void TextDecorationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var labelBlock = (LabelBlock)d;
            labelBlock.OnValueChanged(labelBlock.Text, e.NewValue as TextDecorationCollection);
        }
    }
}

namespace PrideZa.PropertyGrid.Controls
{
    /// <summary>
    /// Combobox editor: reads options and selection from store state and turns a user pick into a
    /// copy of the current value with that option selected, dispatched as a property change.
    /// </summary>
    public class PGComboboxControl<TValueType, TDisplayValue> : StandardPGControl<ComboboxPropertyValue<TValueType, TDisplayValue>>
    {
        #region Fields

        /// <summary>
        /// Set true around the Options notification in SetPropertyValue; while it is true the
        /// SelectedOption setter does nothing.
        /// </summary>
        private bool _isEdited = false;

        /// <summary>
        /// Written directly by SetPropertyValue, skipping the setter, so showing store state never
        /// dispatches an action.
        /// </summary>
        private ComboboxPropertyOption<TValueType, TDisplayValue> _selectedOption;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Selected option bound into ComboBox
        /// </summary>
        public virtual ComboboxPropertyOption<TValueType, TDisplayValue> SelectedOption
        {
            get => _selectedOption;
            set
            {
                // Drops writes that arrive while Options is being re-announced, such as a binding
                // reacting to the new list, so they are not sent to the store as a user choice.
                if (_isEdited)
                    return;

                // A null selection, as shown for mixed values, is never dispatched and does not
                // reset the value.
                if (value is null)
                    return;

                var state = Store.State.PropertyValue.SingleValue;
                // Dispatch only when the values are mixed or the selection differs from the store's
                // value, so re-showing state does not send the same action again.
                if (Store.State.PropertyValue.IsMixedValues || !EqualityComparer<ComboboxPropertyOption<TValueType, TDisplayValue>>.Default.Equals(state.SelectedOption, value))
                {
                    // The new value is copied from the store's current single value, not from this
                    // control; the setter never writes _selectedOption, which changes only in
                    // SetPropertyValue.
                    SetValue(Store.State.PropertyValue.SingleValue.CreateCopyWithSelectedOption(value), false, false);
                }
            }
        }

        /// <summary>
        /// Options colleciton bound into ComboBox
        /// </summary>
        public IEnumerable<ComboboxPropertyOption<TValueType, TDisplayValue>> Options { get; set; }

        #endregion Properties

        #region State

        protected override void OnStateChanged(PropertyPresenterState<ComboboxPropertyValue<TValueType, TDisplayValue>> state)
        {
            base.OnStateChanged(state);
            // Runs after the base has taken the label, read-only and automation state, then
            // reloads the options and selection.
            SetPropertyValue(state.PropertyValue);
        }

        private void SetPropertyValue(PropertyValue<ComboboxPropertyValue<TValueType, TDisplayValue>> propertyValue)
        {
            // Without a single value, Options and the selection keep whatever they held before.
            if (propertyValue.SingleValue is null)
                return;

            _isEdited = true;

            Options = propertyValue.SingleValue.Options;
            NotifyPropertyChanged(nameof(Options));
            _isEdited = false;

            // Mixed values show no selection even though Options still come from SingleValue.
            _selectedOption = propertyValue.IsMixedValues ? null : propertyValue.SingleValue.SelectedOption;
            NotifyPropertyChanged(nameof(SelectedOption));
        }

        #endregion State
    }
}

namespace PrideZa.PropertyGrid.Controls
{
    /// <summary>
    /// Base for editors: raises PropertyChanged for bindings on the control's own CLR properties
    /// and wraps the store actions that carry edits and validation.
    /// </summary>
    public abstract class PGControl<T> : PGProperty<T>, INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        public PGControl()
        {
            this.Height = 20;
        }

        protected void Dispatch<TAction>(TAction action)
        {
            Store.Dispatch(action);
        }

        /// <summary>
        /// Equality uses the default comparer; an equal value returns false with no notification
        /// and no callback. Otherwise the order is assign, notify, then callback, so the callback
        /// sees the new value. Called from a setter, propertyName becomes that property's name,
        /// such as "DisplayName".
        /// </summary>
        protected bool SetProperty<TProperty>(ref TProperty field, TProperty value, [CallerMemberName] string propertyName = "", Action onChangedCallback = null)
        {
            if (EqualityComparer<TProperty>.Default.Equals(value, field))
                return false;

            field = value;
            NotifyPropertyChanged(propertyName);
            onChangedCallback?.Invoke();
            return true;
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Changes no local state; it only sends the new value and both flags to the store in a
        /// PropertyValueChangedAction.
        /// </summary>
        protected void SetValue(T newValue, bool forceAnnounce = false, bool updateValue = false)
        {
            Store.Dispatch(new PropertyValueChangedAction<T>(newValue, forceAnnounce, updateValue));
        }

        /// <summary>
        /// Same as SetValue but carries a list of values in one action.
        /// </summary>
        protected void SetValues(IReadOnlyList<T> newValues, bool forceAnnounce = false, bool updateValue = false)
        {
            Store.Dispatch(new PropertyValuesChangedAction<T>(newValues, forceAnnounce, updateValue));
        }

        /// <summary>
        /// Virtual so derived editors can step in before the result reaches the store.
        /// </summary>
        protected virtual void ValidationChanged(ValidationResult validation)
        {
            Store.Dispatch(new PropertyValidatedAction(validation));
        }
    }
}

namespace PrideZa.PropertyGrid.Controls
{
    /// <summary>
    /// Adds no members; all behaviour comes from StandardPGControl with the radio-button value
    /// type.
    /// </summary>
    public class PGRadioButtonsControl<TValueType, TDisplayValue> : StandardPGControl<RadioButtonsPropertyValue<TValueType, TDisplayValue>>
    {
    }
}

namespace PrideZa.PropertyGrid.Controls
{
    public static class PresentationParameters
    {
        public static readonly Parameter<int> DecimalDigits = new Parameter<int>("decimaldigits");
    }
}

namespace PrideZa.PropertyGrid.Controls
{
    public class PropertyGrid : PGContainer
    {
        public PropertyGrid()
        {
            // Merging the theme dictionary into the grid's own Resources lets elements inside the
            // grid find its styles by resource lookup without the application adding it; the pack
            // URI points into this assembly.
            this.Resources.MergedDictionaries.Add(new ResourceDictionary()
            {
                Source = new Uri("pack://application:,,,/PrideZa.PropertyGrid.Controls;component/Themes/Generic.xaml")
            });

            // Cycle wraps Tab from the last focusable element back to the first, so focus stays
            // inside the grid.
            KeyboardNavigation.SetTabNavigation(this, KeyboardNavigationMode.Cycle);
        }
    }
}

namespace PrideZa.PropertyGrid.Controls
{
    /// <summary>
    /// Copies label text, tooltip, read-only flag and automation id from state into notifying
    /// properties that templates can bind.
    /// </summary>
    public abstract class StandardPGControl<T> : PGControl<T>
    {
        private string _displayName;
        private string _labelTooltip;
        private bool _isReadOnly;
        /// <summary>
        /// Starts empty rather than null and keeps its last value when a later state does not
        /// supply one.
        /// </summary>
        private string _automationId = "";

        #region Properties

        /// <summary>
        /// Property visible property label display name
        /// </summary>
        public string DisplayName
        {
            get => _displayName;
            set => SetProperty(ref _displayName, value);
        }

        /// <summary>
        /// Property label tooltip
        /// </summary>
        public string LabelTooltip
        {
            get => _labelTooltip;
            private set => SetProperty(ref _labelTooltip, value);
        }

        public string AutomationId
        {
            get => _automationId;
            private set => SetProperty(ref _automationId, value);
        }

        /// <summary>
        /// True if property should be read-only. Almost all kind of interaction should be disabled.
        /// </summary>
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => SetProperty(ref _isReadOnly, value);
        }

        #endregion Properties Displayed Content

        #region State

        protected override void OnStateChanged(PropertyPresenterState<T> state)
        {
            DisplayName = state.DisplayName;
            // Blank tooltips become null, so "  " shows as no tooltip rather than an empty one.
            LabelTooltip = string.IsNullOrWhiteSpace(state.Tooltip) ? null : state.Tooltip;
            IsReadOnly = state.IsReadOnly;

            // While not visible, the automation id is not updated, though the label fields above
            // already are.
            if (!Visible)
                return;

            // If the parameter is absent, the previous AutomationId stays.
            if (state.Parameters.TryGet(PropertyParameter.AutomationId, out string newAutomationId))
                AutomationId = newAutomationId;
        }

        #endregion State
    }
}

namespace PrideZa.PropertyGrid.Controls
{
    /// <summary>
    /// Adds an optional unit converter and a unit symbol that is appended to the label.
    /// </summary>
    public abstract class StandardPGWithUnitsControl<T> : StandardPGControl<T>
    {
        protected IUnitConverter UnitConverter { get; private set; }

        public string UnitSymbol = string.Empty;

        protected override void OnStateChanged(PropertyPresenterState<T> state)
        {
            base.OnStateChanged(state);
            // Null when state carries no converter, so derived code must allow for that.
            UnitConverter = state.Parameters.Get(UnitParameters.UnitConverter, (IUnitConverter)null);

            // Passed as out, so TryGet must assign UnitSymbol on each return; the field is
            // overwritten on every state change, even when no symbol is present.
            if (state.Parameters.TryGet(UnitParameters.UnitSymbol, out UnitSymbol))
            {
                // The base has just reset DisplayName from state, so the suffix is applied once
                // per state: "Length" with "mm" gives "Length [mm]", never a stacked suffix.
                DisplayName = DisplayName + " [" + UnitSymbol + "]";
            }
        }
    }
}

namespace PrideZa.PropertyGrid.Controls.TypographyParsing
{
    internal class Parser
    {
        /// <summary>
        /// Text is plain input, Begin follows a marker, LongForm is inside a bracket group opened
        /// after a marker, ShortForm is a one-token group after a marker, and Skip ignores the next
        /// token.
        /// </summary>
        private enum State
        {
            Text,
            Begin,
            LongForm,
            ShortForm,
            Skip
        }

        /// <summary>
        /// Second stage: merges consecutive pieces that share a setting. Example: "a b" arrives as
        /// Normal "a", " ", "b" and leaves as one (Normal, "a b"). An empty token stream yields
        /// nothing.
        /// </summary>
        internal static IEnumerable<(TypeSetting setting, string value)> Parse(IEnumerable<Token> tokens)
        {
            var sb = new System.Text.StringBuilder();
            TypeSetting ts = TypeSetting.Normal;
            bool first = true;

            foreach (var (setting, value) in ParseInternal(tokens))
            {
                // The first piece starts a group without flushing, so no empty leading group is
                // produced.
                if (first)
                {
                    ts = setting;
                    sb.Append(value);
                    first = false;
                    continue;
                }

                if (ts != setting)
                {
                    yield return (ts, sb.ToString());
                    sb.Clear();
                    ts = setting;
                }

                sb.Append(value);
            }

            // Flushes the last group, which the loop leaves pending.
            if (sb.Length > 0)
            {
                yield return (ts, sb.ToString());
            }
        }

        /// <summary>
        /// First stage: emits one piece per output token; markers and the brackets that open or
        /// close a group are consumed. Example: "x_(ab c)d" gives Normal "x", Subscript "ab", " ",
        /// "c", then Normal "d".
        /// </summary>
        private static IEnumerable<(TypeSetting setting, string value)> ParseInternal(IEnumerable<Token> tokens)
        {
            State state = State.Text;
            TypeSetting ts = TypeSetting.Normal;
            State skipState = State.Text;

            foreach (Token t in tokens)
            {
                // A backslash and the one token after it produce no output, and parsing resumes in
                // the state it had before the backslash.
                if (state == State.Skip)
                {
                    state = skipState;
                    continue;
                }

                switch (t.Type)
                {
                    case TokenType.Text:
                        // The first text after a marker enters ShortForm, so the group ends at the
                        // next whitespace, punctuation or bracket. As the tokenizer joins adjacent
                        // text, "x^10 y" raises all of "10".
                        if (state == State.Begin)
                        {
                            state = State.ShortForm;
                        }

                        yield return (ts, t.Value);
                        break;

                    case TokenType.Backslash:
                        skipState = state;
                        state = State.Skip;
                        break;

                    case TokenType.Subscript:
                        if (state == State.LongForm)
                        {
                            yield return (ts, t.Value);
                        }

                        // A marker right after another marker is output as a literal character in
                        // the first marker's setting, e.g. "x__" outputs a lowered "_"; otherwise
                        // this marker starts a new lowered group.
                        if (state == State.Begin)
                        {
                            state = State.ShortForm;
                            yield return (ts, t.Value);
                        }
                        else
                        {
                            state = State.Begin;
                            ts = TypeSetting.Subscript;
                        }

                        break;

                    case TokenType.Top:
                        if (state == State.LongForm)
                        {
                            yield return (ts, t.Value);
                        }

                        // Mirrors the subscript case with the raised setting, e.g. "m^2".
                        if (state == State.Begin)
                        {
                            state = State.ShortForm;
                            yield return (ts, t.Value);
                        }
                        else
                        {
                            state = State.Begin;
                            ts = TypeSetting.Top;
                        }

                        break;

                    case TokenType.Whitespace:
                        if (state == State.Text || state == State.LongForm)
                        {
                            yield return (ts, t.Value);
                        }

                        // Whitespace ends a short group and resets to Normal; a marker followed
                        // directly by whitespace is dropped with no effect.
                        if (state == State.Begin || state == State.ShortForm)
                        {
                            state = State.Text;
                            ts = TypeSetting.Normal;
                            yield return (TypeSetting.Normal, t.Value);
                        }

                        break;

                    case TokenType.OpenBracket:
                        // '(' right after a marker opens a long group and is not output; anywhere
                        // else it is a plain character and resets to Normal.
                        if (state == State.Begin)
                        {
                            state = State.LongForm;
                        }
                        else
                        {
                            state = State.Text;
                            ts = TypeSetting.Normal;
                            yield return (TypeSetting.Normal, t.Value);
                        }

                        break;

                    case TokenType.CloseBracket:
                        // A ')' that closes a long group is consumed; any other ')' is output as
                        // plain text.
                        if (state == State.LongForm)
                        {
                            state = State.Text;
                            ts = TypeSetting.Normal;
                        }
                        else
                        {
                            state = State.Text;
                            ts = TypeSetting.Normal;
                            yield return (TypeSetting.Normal, t.Value);
                        }

                        break;

                    case TokenType.Interpunction:
                        // Punctuation ends a pending or short group and stays plain, but inside
                        // brackets it keeps the group's setting, so "x_(a,b)" lowers "a,b".
                        if (state != State.LongForm)
                        {
                            state = State.Text;
                            ts = TypeSetting.Normal;
                        }

                        yield return (ts, t.Value);
                        break;
                }
            }
        }
    }
}

namespace PrideZa.PropertyGrid.Controls.TypographyParsing
{
    /// <summary>
    /// Splits input into single-character tokens for markers, brackets, backslash, whitespace and
    /// punctuation, and one Text token for each maximal run of other characters.
    /// </summary>
    internal static class Tokenizer
    {
        internal static IEnumerable<Token> Tokenize(string input)
        {
            // An empty string yields no tokens; null is rejected earlier by TypographyParser.
            int length = input.Length;

            for (int i = 0; i < length;)
            {
                char ch = input[i];
                var type = GetTokenType(ch);

                if (type == TokenType.Text)
                {
                    int textEndIndex = i;

                    while (textEndIndex < length && GetTokenType(ch = input[textEndIndex]) == TokenType.Text)
                        textEndIndex++;

                    yield return new Token(TokenType.Text, input.Substring(i, textEndIndex - i));

                    // The character that stopped the run is emitted here and i is set to it, so
                    // the i++ below steps past it. Example "ab^c": "ab", "^", then i goes 2 to 3
                    // and "c" follows.
                    if (textEndIndex < length)
                    {
                        yield return new Token(GetTokenType(ch), ch);
                    }

                    i = textEndIndex;
                }
                else
                {
                    yield return new Token(type, ch);
                }

                i++;
            }
        }

        private static TokenType GetTokenType(char ch)
        {
            switch (ch)
            {
                case '^':
                    return TokenType.Top;

                case '_':
                    return TokenType.Subscript;

                case '(':
                    return TokenType.OpenBracket;

                case ')':
                    return TokenType.CloseBracket;

                case '\\':
                    return TokenType.Backslash;

                // Only tab, newline and space count as whitespace; '\r' falls to the default and
                // becomes Text.
                case '\t':
                case '\n':
                case ' ':
                    return TokenType.Whitespace;

                default:
                    // Unicode punctuation such as ',' '.' '-' becomes Interpunction; letters,
                    // digits and symbols such as '+' stay Text.
                    return Char.IsPunctuation(ch) ? TokenType.Interpunction : TokenType.Text;
            }
        }
    }
}

namespace PrideZa.PropertyGrid.Controls.TypographyParsing
{
    public static class TypographyParser
    {
        public static IEnumerable<(TypeSetting setting, string value)> Parse(string input)
        {
            // Not an iterator, so null throws at call time; tokenizing and parsing run lazily,
            // again on each enumeration of the result.
            if (input is null) throw new ArgumentNullException(nameof(input));

            return Parser.Parse(Tokenizer.Tokenize(input));
        }
    }
}

namespace PrideZa.PropertyGrid.Controls.Parameters
{
    public static class MaterialStrengthParameters
    {
        /// <summary>
        /// Override fy header on materialstrength
        /// </summary>
        public static readonly Parameter<string> FyHeader = new Parameter<string>("materialstrength_fyheader");

        /// <summary>
        /// Override fu header on materialstrength
        /// </summary>
        public static readonly Parameter<string> FuHeader = new Parameter<string>("materialstrength_fuheader");
    }
}
