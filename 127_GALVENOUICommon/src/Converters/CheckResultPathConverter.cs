/*
 * Turns a check outcome, given either as a bool or as a CheckResult, into a newly built WPF Path
 * icon: a green tick, a red cross or a blue question mark. Convert picks the icon, and one of
 * three private factories builds it by parsing a one-element XAML string and then attaching a
 * Geometry looked up by resource key. A shared, lazily created instance can be used from code, but
 * each conversion still returns a fresh Path, since a WPF element can sit under only one parent.
 */
using GALVENO.Results.Checks;
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

namespace GALVENO.UI.Common.Converters
{
    /// <summary>
    /// Convert <see cref="CheckResult"/> to <see cref="Path"/>
    /// </summary>
    public class CheckResultPathConverter : IValueConverter
    {
        private static IValueConverter instance;
        public static IValueConverter Instance
        {
            // Created on first access and reused by every later caller.
            get { return instance ?? (instance = new CheckResultPathConverter()); }
        }

        /// <summary>
        /// Converts <see cref="bool"/> true to green-filled tick mark, other results i.e. false, to red-filled cross mark
        /// </summary>
        /// <param name="value"><see cref="bool"/></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>
        /// <see cref="CheckResult.Success"/> or <see cref="CheckResult.Information"/> - problem is obsolete -> green-filled tick mark 
        /// <see cref="CheckResult.Unknown"/> - inconclusive -> blue question mark
        /// any other <see cref="CheckResult"/> - problem is open -> red-filled cross mark
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A bool maps straight to tick or cross; a null value or any other type falls through
            // both checks and yields null.
            if (value is bool)
            {
                bool result = (bool)value;

                if (!result)
                {
                    return CreateCrossMark();
                }
                return CreateCheckMark();
            }
            else if (value is CheckResult)
            {
                switch ((CheckResult)value)
                {
                    case CheckResult.Success:
                    // Information is treated as a pass and gets the same icon as Success.
                    case CheckResult.Information:
                        return CreateCheckMark();

                    case CheckResult.Unknown:
                        return CreateQuestionMark();

                    // Every remaining CheckResult value gets the cross.
                    default:
                        return CreateCrossMark();
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back is not supported; any call throws.
            throw new NotImplementedException();
        }

        private Path CreateCheckMark()
        {
            StringBuilder xmlTemplate = new StringBuilder();
            xmlTemplate.Append("<Path ");
            xmlTemplate.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
            xmlTemplate.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' ");
            xmlTemplate.Append("Fill='Green' />");

            // The parsed Path carries only its fill, so its shape is empty until Data is set on
            // the next line.
            Path result = (Path)XamlReader.Parse(xmlTemplate.ToString());
            // If no resource with this key is found, or it is not a Geometry, Data becomes null
            // and the Path draws nothing.
            result.Data = result.TryFindResource("CheckMarkPathData") as Geometry;

            return result;
        }

        private Path CreateCrossMark()
        {
            StringBuilder xmlTemplate = new StringBuilder();
            xmlTemplate.Append("<Path ");
            xmlTemplate.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
            xmlTemplate.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' ");
            xmlTemplate.Append("Fill='Red' />");

            Path result = (Path)XamlReader.Parse(xmlTemplate.ToString());
            result.Data = result.TryFindResource("CrossMarkPathData") as Geometry;

            return result;
        }

        private Path CreateQuestionMark()
        {
            StringBuilder xmlTemplate = new StringBuilder();
            xmlTemplate.Append("<Path ");
            xmlTemplate.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
            xmlTemplate.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' ");
            xmlTemplate.Append("Fill='Blue' />");

            Path result = (Path)XamlReader.Parse(xmlTemplate.ToString());
            // Unlike the tick and cross, the question mark is scaled uniformly to fill the space
            // it is given.
            result.Stretch = Stretch.Uniform;
            result.Data = result.TryFindResource("QuestionMarkPathData") as Geometry;

            return result;
        }

    }
}
