/*
 * Turns a CartesianChartModel into Telerik chart content on the one RadChartViewCtrl that each
 * presenter owns and returns from GetViewport. CreateChart clears the series and annotations and
 * then dispatches each model element, by its exact runtime type, through a static table to a
 * handler. Element types missing from the table are ignored. Each handler writes into the parts
 * the control exposes. Titles, axes and the legend are not reset between calls, so they keep
 * earlier values until an element overwrites them. The legend is built from the model's series
 * rather than from the legend element's own data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using GALVENO;
using GALVENO.Common.UnitConverters;
using SyneLin.Controls.CartesianChart.Model;
using SyneLin.Controls.CartesianChart.PresentationStrategy.ChartElements;
using static SyneLin.Controls.CartesianChart.PresentationStrategy.ChartElements.LegendControl;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace SyneLin.Controls.CartesianChart.PresentationStrategy
{
    public class RadChartViewPresenter : ChartPresenterStrategy
    {
        #region Fields

        /// <summary>
        /// Keyed by GetType(), so only these exact types match; an instance of a subclass would
        /// find no handler and be skipped.
        /// </summary>
        private static readonly Dictionary<Type, Action<CartesianChartModel.ChartElement, RadChartViewCtrl, CartesianChartModel>> ProcessChartElement =
        new Dictionary<Type, Action<CartesianChartModel.ChartElement, RadChartViewCtrl, CartesianChartModel>>
        {
            { typeof(CartesianChartModel.Series), ProcessSeries },
            { typeof(CartesianChartModel.Annotation), ProcessAnnotation },
            { typeof(CartesianChartModel.ChartTitle), ProcessChartTitle },
            { typeof(CartesianChartModel.Axis), ProcessChartAxis },
            { typeof(CartesianChartModel.Legend), ProcessLegend }
        };

        /// <summary>
        /// Created once with the presenter and reused by every CreateChart call.
        /// </summary>
        private RadChartViewCtrl myViewport = new RadChartViewCtrl();

        #endregion

        public override Control GetViewport()
        {
            return this.myViewport;
        }

        public override void CreateChart(CartesianChartModel model)
        {
            this.myModel = model;

            // Only series and annotations are removed; titles, axis settings and the legend
            // content remain from the previous model.
            this.myViewport.Chart.Series.Clear();
            this.myViewport.Chart.Annotations.Clear();

            foreach (var element in model.Elements)
            {
                if (ProcessChartElement.ContainsKey(element.GetType()))
                {
                    // Elements are handled in model order, so if several titles or several
                    // elements for one axis appear, the last one wins.
                    ProcessChartElement[element.GetType()](element, this.myViewport, model);
                }
            }

            // Forces an immediate layout pass so that the new content is measured before the call
            // returns.
            this.myViewport.UpdateLayout();
        }

        #region Process chart element specification

        private static void ProcessSeries(CartesianChartModel.ChartElement element, RadChartViewCtrl view, CartesianChartModel chartModel)
        {
            var series = element as CartesianChartModel.Series;
            CartesianSeries resultSeries = null;
            // A spline is used only when a style requests ScatterSpline. Every other case gets a
            // scatter line, which is dark green with a thickness of 2 unless a style overrides the
            // stroke.
            if (series.Style != null && series.Style.TypeOfSeries == SeriesSetting.SeriesType.ScatterSpline)
            {
                resultSeries = new ScatterSplineSeries
                {
                    Stroke = series.Style.StrokeBrush,
                    StrokeThickness = series.Style.StrokeThickness,
                    XValueBinding = new PropertyNameDataPointBinding() { PropertyName = "X" },
                    YValueBinding = new PropertyNameDataPointBinding() { PropertyName = "Y" },
                };
            }
            else
            {
                resultSeries = new ScatterLineSeries
                {
                    Stroke = new SolidColorBrush(Colors.DarkGreen),
                    StrokeThickness = 2,
                    XValueBinding = new PropertyNameDataPointBinding() { PropertyName = "X" },
                    YValueBinding = new PropertyNameDataPointBinding() { PropertyName = "Y" },
                };

                if (series.Style != null)
                {
                    resultSeries.Stroke = series.Style.StrokeBrush;
                    resultSeries.StrokeThickness = series.Style.StrokeThickness;
                }
            }

            // DisplayName also becomes the series heading in the control's CSV export.
            resultSeries.DisplayName = series.LegendCaption;
            resultSeries.ItemsSource = series.Nodes;

            view.Chart.Series.Add(resultSeries);
        }

        private static void ProcessAnnotation(CartesianChartModel.ChartElement element, RadChartViewCtrl view, CartesianChartModel chartModel)
        {
            var annotation = element as CartesianChartModel.Annotation;
            // The style type chooses the annotation kind. Anything that is not a
            // LineAnnotationSetting, including a null style, takes the point path.
            if (annotation.Style is LineAnnotationSetting)
            {
                ProcessLineAnnotation(view, annotation);
            }
            else
            {
                ProcessPointAnnotation(view, annotation);
            }
        }

        private static void ProcessPointAnnotation(RadChartViewCtrl view, CartesianChartModel.Annotation model)
        {
            var style = model.Style as PointAnnotationSetting;
            var annotation = new CartesianCustomAnnotation();

            // Positions the annotation in data coordinates on the chart's own axes at (Xvalue,
            // Yvalue).
            annotation.VerticalAxis = view.Chart.VerticalAxis;
            annotation.HorizontalAxis = view.Chart.HorizontalAxis;
            annotation.HorizontalValue = model.Xvalue;
            annotation.VerticalValue = model.Yvalue;
            // These default offsets remain only when the label's horizontal alignment is neither
            // Left nor Right.
            annotation.VerticalOffset = 5;
            annotation.HorizontalOffset = -3;

            if (style.LabelHorizontalAlignment == HorizontalAlignment.Left)
            {
                // For a label on the left, the content is right-aligned to the point and shifted
                // by half the shape size; a ShapeSize of 10 gives an offset of -5. The Right case
                // mirrors this.
                annotation.HorizontalOffset = style.ShapeSize * -0.5;
                annotation.HorizontalAlignment = HorizontalAlignment.Right;
            }
            else if (style.LabelHorizontalAlignment == HorizontalAlignment.Right)
            {
                annotation.HorizontalOffset = style.ShapeSize * 0.5;
                annotation.HorizontalAlignment = HorizontalAlignment.Left;
            }

            annotation.Foreground = style.AnnotationBrush;
            // Turning clipping off lets labels near the edge extend past the plot area.
            annotation.ClipToPlotArea = false;
            // NaN height lets the annotation size itself to its content.
            annotation.Height = double.NaN;

            // A Bottom label picks the Bottom variants; any other vertical alignment uses the top
            // variants.
            if (style.LabelVerticalAlignment == System.Windows.VerticalAlignment.Bottom)
            {
                annotation.VerticalAlignment = VerticalAlignment.Bottom;
                // Circle maps to PASquareFlagBottom, CircleWithFlag to PACircleWithFlagBottom, and
                // any other shape to a plain text block using the label colours.
                if (style.Shape == PointAnnotationSetting.ShapeStyle.Circle)
                {
                    annotation.Content = new PASquareFlagBottom { DataContext = model };
                }
                else if (style.Shape == PointAnnotationSetting.ShapeStyle.CircleWithFlag)
                {
                    annotation.Content = new PACircleWithFlagBottom { DataContext = model, HorizontalAlignment = style.LabelHorizontalAlignment };
                }
                else
                {
                    annotation.Content = new TextBlock { Text = model.Text, Background = style.LabelBackground, Foreground = style.LabelForeground };
                }
            }
            else
            {
                annotation.VerticalAlignment = VerticalAlignment.Top;
                if (style.Shape == PointAnnotationSetting.ShapeStyle.Circle)
                {
                    annotation.Content = new PASquareFlag { DataContext = model };
                }
                else if (style.Shape == PointAnnotationSetting.ShapeStyle.CircleWithFlag)
                {
                    annotation.Content = new PACircleWithFlag { DataContext = model, HorizontalAlignment = style.LabelHorizontalAlignment };
                }
                else
                {
                    annotation.Content = new TextBlock { Text = model.Text, Background = style.LabelBackground, Foreground = style.LabelForeground };
                }
            }

            view.Chart.Annotations.Add(annotation);
        }

        private static void ProcessLineAnnotation(RadChartViewCtrl view, CartesianChartModel.Annotation model)
        {
            var style = model.Style as LineAnnotationSetting;
            var annotation = new CartesianGridLineAnnotation();
            // A horizontal line marks a Y value on the vertical axis; otherwise the line marks an
            // X value on the horizontal axis.
            if (style.Orientation == LineAnnotationSetting.OrientationEnum.Horizontal)
            {
                annotation.Axis = view.Chart.VerticalAxis;
                annotation.Value = model.Yvalue;
                annotation.LabelDefinition = new ChartAnnotationLabelDefinition
                {
                    Location = style.LabelVerticalAlignment == VerticalAlignment.Bottom ? ChartAnnotationLabelLocation.Bottom : ChartAnnotationLabelLocation.Top,
                    HorizontalAlignment = style.LabelHorizontalAlignment,
                    Template = (IsBrushTransparent(model.Style.LabelBackground as SolidColorBrush)) ? view.Chart.Resources["AnnotationTemplateTransparent"] as DataTemplate : view.Chart.Resources["AnnotationTemplate"] as DataTemplate,
                };
            }
            else
            {
                annotation.Axis = view.Chart.HorizontalAxis;
                annotation.Value = model.Xvalue;
                annotation.LabelDefinition = new ChartAnnotationLabelDefinition
                {
                    Location = style.LabelVerticalAlignment == VerticalAlignment.Bottom ? ChartAnnotationLabelLocation.Bottom : ChartAnnotationLabelLocation.Top,
                    HorizontalAlignment = style.LabelHorizontalAlignment,
                    Template = (IsBrushTransparent(model.Style.LabelBackground as SolidColorBrush)) ? view.Chart.Resources["AnnotationTemplateTransparent"] as DataTemplate : view.Chart.Resources["AnnotationTemplate"] as DataTemplate,
                };
            }

            annotation.Label = model.Text;
            annotation.ClipToPlotArea = false;
            annotation.Visibility = Visibility.Visible;
            annotation.StrokeThickness = style.StrokeThickness;
            annotation.Stroke = style.AnnotationBrush;
            view.Chart.Annotations.Add(annotation);
        }

        private static void ProcessChartTitle(CartesianChartModel.ChartElement element, RadChartViewCtrl view, CartesianChartModel chartModel)
        {
            var title = element as CartesianChartModel.ChartTitle;
            // A null style counts as top placement. Only the chosen title block gets the text, and
            // the other one is collapsed.
            if (title.Style == null || title.Style.Position == TitleSetting.TitlePosition.Top)
            {
                view.TopChartTitle.Text = title.Title;
                view.TopChartTitle.Visibility = Visibility.Visible;
                view.BottomChartTitle.Visibility = Visibility.Collapsed;
            }
            else
            {
                view.BottomChartTitle.Text = title.Title;
                view.TopChartTitle.Visibility = Visibility.Collapsed;
                view.BottomChartTitle.Visibility = Visibility.Visible;
            }
        }

        private static void ProcessChartAxis(CartesianChartModel.ChartElement element, RadChartViewCtrl view, CartesianChartModel chartModel)
        {
            var axis = element as CartesianChartModel.Axis;
            // XBottom and XTop both configure the single horizontal axis and differ only in where
            // it is placed, and YLeft and YRight do the same for the vertical axis. An identifier
            // matching none of the four is ignored.
            if (axis.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XBottom)
            {
                SetAxisSetting(axis, view.HorizontalAxis);
                view.HorizontalAxis.VerticalLocation = AxisVerticalLocation.Bottom;
            }

            if (axis.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XTop)
            {
                SetAxisSetting(axis, view.HorizontalAxis);
                view.HorizontalAxis.VerticalLocation = AxisVerticalLocation.Top;
            }

            if (axis.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YLeft)
            {
                SetAxisSetting(axis, view.VerticalAxis);
                view.VerticalAxis.HorizontalLocation = AxisHorizontalLocation.Left;
            }

            if (axis.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YRight)
            {
                SetAxisSetting(axis, view.VerticalAxis);
                view.VerticalAxis.HorizontalLocation = AxisHorizontalLocation.Right;
            }
        }

        private static void ProcessLegend(CartesianChartModel.ChartElement element, RadChartViewCtrl view, CartesianChartModel chartModel)
        {
            var lm = new LegendControlModel();
            // The legend is built from all series in the model, not from the legend element
            // itself; a series without a style shows the default dark green.
            foreach (var e in chartModel.Elements)
            {
                if (e is CartesianChartModel.Series)
                {
                    var s = e as CartesianChartModel.Series;
                    lm.LegendItems.Add(new Tuple<string, System.Windows.Media.Brush>(s.LegendCaption, s.Style != null ? s.Style.StrokeBrush : new SolidColorBrush(Colors.DarkGreen)));
                }
            }

            // Replaces any legend from an earlier model with a new one.
            view.LegendContent.Content = new LegendControl(lm);
        }

        private static void SetAxisSetting(CartesianChartModel.Axis model, CartesianAxis axis)
        {
            axis.Title = model.Title;
            axis.ShowLabels = model.ShowLabels;

            // A bound for which IsZero holds leaves the axis on its automatic range; bounds are
            // applied only when the axis is a NumericalAxis.
            if (!model.Style.MaxValue.IsZero() && axis is NumericalAxis)
            {
                ((NumericalAxis)axis).Maximum = model.Style.MaxValue;
            }

            if (!model.Style.MinValue.IsZero() && axis is NumericalAxis)
            {
                ((NumericalAxis)axis).Minimum = model.Style.MinValue;
            }

            // Builds a label template whose resource is an instance of the converter class named
            // by the style, keyed by that same name. The name goes straight into the XAML, so it
            // must be a valid type name there, or XamlReader.Parse throws.
            if (!string.IsNullOrWhiteSpace(model.Style.UnitConverter))
            {
                var template = @"<DataTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' xmlns:conv='clr-namespace:CI.Common.UnitConverters;assembly=CI.Common'>" +
                                "<DataTemplate.Resources>" +
                                $"<conv:{model.Style.UnitConverter} x:Key=\"{model.Style.UnitConverter}\" />" +
                                "</DataTemplate.Resources>" +
                                "<TextBlock Text=\"{Binding Converter={StaticResource " + model.Style.UnitConverter + "}, ConverterParameter=parseString}\"/>" +
                                "</DataTemplate>";
                axis.LabelTemplate = (DataTemplate)XamlReader.Parse(template);
            }
        }

        private static bool IsBrushTransparent(SolidColorBrush brush)
        {
            var transparentBrush = new SolidColorBrush(Colors.Transparent);
            // Compares the colour and opacity against a new Transparent brush, whose opacity
            // defaults to 1. A brush with a transparent colour but a different opacity therefore
            // counts as not transparent.
            return transparentBrush.Color == brush.Color && transparentBrush.Opacity == brush.Opacity;
        }

        #endregion
    }
}
