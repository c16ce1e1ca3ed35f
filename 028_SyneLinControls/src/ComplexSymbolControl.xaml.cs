/*
 * Shows a symbol with subscript, superscript, a unit and a two-part tooltip, each written straight
 * into a named text block from the XAML. MainSymbol and ToolTipCodeReference are dependency
 * properties whose change callbacks push the new value into their text blocks, so they can be
 * bound. The other properties keep plain fields whose setters write the text block at once.
 * Assigning Converter asks it for unit text and splits a trailing digit off into the unit
 * superscript block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;


namespace SyneLin.Controls
{
    /// <summary>
    /// Interaction logic for ComplexSymbolControl.xaml
    /// </summary>
    public partial class ComplexSymbolControl : UserControl
    {
        #region fields
        /// <summary>
        /// Registered with this class as owner, so the callback's cast yields a
        /// ComplexSymbolControl; a null value gives the text block null text, which shows nothing.
        /// </summary>
        public static readonly DependencyProperty MainSymbolProperty = DependencyProperty.Register
            ("MainSymbol", typeof(string), typeof(ComplexSymbolControl), new PropertyMetadata(OnMainSymbolChanged));

        public static readonly DependencyProperty ToolTipCodeReferenceProperty =
            DependencyProperty.Register("ToolTipCodeReference", typeof(string), typeof(ComplexSymbolControl),
                                        new PropertyMetadata(OnToolTipCodeReferenceChanged));

        private string subscript = "";
        private string superscript = "";
        private string toolTipMainText = "";
        private IValueConverter _converter = null;

        public string MainSymbol
		{
			get { return (string) GetValue(MainSymbolProperty); }
			set { SetValue(MainSymbolProperty, value); }
		}

        private static void OnMainSymbolChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
            ComplexSymbolControl symbol = d as ComplexSymbolControl;
            symbol.MainSymbolTextBlock.Text = (e.NewValue)?.ToString();
		}

		/// <summary>
		/// Plain CLR property rather than a dependency property, so it cannot be the target of a
		/// data binding; the same holds for Superscript and ToolTipMainText.
		/// </summary>
		public string Subscript
		{
			get { return subscript; }
			set 
			{
				subscript = value;
                this.SubscriptTextBlock.Text = this.Subscript;
			}
		}
		public string Superscript
		{
			get { return superscript; }
			set
			{
				superscript = value;
                this.SuperscriptTextBlock.Text = this.Superscript;
			}
		}
        public IValueConverter Converter
        {
            get
            {
                return _converter;
            }
            // The converter must be non-null here because it is called at once: the text it
            // returns for 1.0 with parameter "signOnly" is taken as the unit text.
            set
            {
                this._converter = value;
                string unitText = this._converter.Convert(1.0, typeof(string), "signOnly", null).ToString();
                this.SetUnitSuperscript(unitText);
            }
        }

        /// <summary>
        /// Superscript is placed only the for the last number. For example kN/m2 becomes kN/m2
        /// Superscript is not placed for the number in front.For example 1.5e-6 doesnt split.
        /// </summary>
        private void SetUnitSuperscript(string value)
        {
            // Exponent notation is kept whole: "1.5e-6" contains "e-" and goes to UnitTextBlock
            // unchanged, so its final "6" is not raised.
            if (value.Contains("e-"))
            {
                this.UnitTextBlock.Text = value;
                return;
            }

            // The value must be non-empty here. Only one final digit is split off: "kN/m2" gives
            // "kN/m" plus superscript "2", while "kN" ends in a letter and is shown as is.
            char lastChar = value[value.Length - 1];
            int superscriptNumber;
            if (Int32.TryParse(lastChar.ToString(), out superscriptNumber))
            {
                string actualValue = value.Remove(value.Length - 1);
                this.UnitTextBlock.Text = actualValue;
                this.UnitSuperscriptTextBlock.Text = superscriptNumber.ToString();
            }
            else
            {
                this.UnitTextBlock.Text = value;
            }
        }

		public string ToolTipMainText
		{
			get { return toolTipMainText; }
			set
			{
				toolTipMainText = value;
                this.ToolTipMainTextBlock.Text = this.ToolTipMainText;
			}
		}
		public string ToolTipCodeReference
		{
			get { return (string) GetValue(ToolTipCodeReferenceProperty); }
			set { SetValue(ToolTipCodeReferenceProperty, value); }
		}
        private static void OnToolTipCodeReferenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
            (d as ComplexSymbolControl).OnToolTipCodeReferenceChanged(e);
        }
        /// <summary>
        /// Only the empty string is skipped; null differs from String.Empty, so a null value also
        /// passes and makes the block visible with no text.
        /// </summary>
        private void OnToolTipCodeReferenceChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue as string != String.Empty)
            {
                this.ToolTipCodeReferenceTextBlock.Text = this.ToolTipCodeReference;
                this.ToolTipCodeReferenceTextBlock.Visibility = Visibility.Visible;
            }
        }
		#endregion
		public ComplexSymbolControl()
		{
			// Creates the named text blocks that every setter and change callback above writes to.
			InitializeComponent();
		}
    }
}
