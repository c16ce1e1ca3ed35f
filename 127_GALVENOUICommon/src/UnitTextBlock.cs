/*
 * Shows a unit label: on each change to TextFormat or ValueConverter it asks the converter for a
 * unit string and places it into TextFormat at {0}. With neither property ever set, the callback
 * never runs, so Text stays as set elsewhere.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVENO.UI.Common
{

    public class UnitTextBlock : TextBlock
    {
        public static readonly DependencyProperty TextFormatProperty = DependencyProperty.Register("TextFormat",
            typeof(string), typeof(UnitTextBlock), new UIPropertyMetadata("{0}", new PropertyChangedCallback(FormatChanged)));


        public static readonly DependencyProperty ValueConverterProperty = DependencyProperty.Register("ValueConverter", typeof(IValueConverter), typeof(UnitTextBlock), new UIPropertyMetadata(null, new PropertyChangedCallback(FormatChanged)));

        public IValueConverter ValueConverter
        {
            get { return (IValueConverter)GetValue(ValueConverterProperty); }
            set { SetValue(ValueConverterProperty, value); }
        }


        public string TextFormat
        {
            get { return (string)GetValue(TextFormatProperty); }
            set { SetValue(TextFormatProperty, value); }
        }

        private static void FormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBlock = (UnitTextBlock)d;
            textBlock.SetText();
        }

        private void SetText()
        {
            string unit = string.Empty;
            IValueConverter converter = this.ValueConverter;
            if (converter != null)
            {
                // Converts the sample value 1.0 with "signOnly" as the parameter and the control's
                // own type as the target; a null result or no converter leaves the unit empty.
                object val = converter.Convert(1.0, this.GetType(), "signOnly", null);
                if (val != null) 
                    unit = val.ToString();
            }
            // Example: format "Length [{0}]" with a converter returning "mm" gives "Length [mm]";
            // an empty format clears Text.
            if (this.TextFormat == string.Empty)
                this.Text = string.Empty;
            else
                this.Text = string.Format(this.TextFormat, unit);
        }
    }
}
