/*
 * Drives a legend control that shows the results color scale. UpdateMicSpectrum reads the active
 * result's unit converter, value range and settings. For plastic stress-strain checks it builds a
 * check meter; otherwise it builds a color palette over the converted range. It then hands the
 * scene to LegendControl with the coordinate flags cleared. SetHeight resizes the control and the
 * legend and re-zooms the legend to fit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVENO.SceneDrw2D;
using GALVENO.ControlLibraryWpf;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using System.Collections.Generic;

namespace SyneLin.ResultsConnectionPresenter
{
    /// <summary>
    /// Interaction logic for ColorSpectrumControl.xaml
    /// </summary>
    public partial class ColorSpectrumControl : UserControl
    {
        public ColorSpectrumControl()
        {
            InitializeComponent();
        }

        public Visibility ColorSpectrumVisibility { get; set; }

        // zoom all shapes
        public void ZoomAll()
        {
            // Fits the legend scene's shapes into its view.
            LegendControl.PresenterScene.ZoomAll(3);
        }

        public void RemoveFlags()
        {
            LegendControl.CoordinateShapeFlags = GALVENO.ControlLibraryWpf.WpfPresenterScene2D.StatusCoordShape.none;
        }

        [Obsolete]
        public void UpdateMicSpectrum(IResultsData resultsData)
        {
            // A null results object leaves the current legend unchanged.
            if (resultsData == null)
                return;
            int nColors = 20;
            var converter = resultsData.ResultsSettings.ActResultsProp.Unit;
            string zeroValue = converter.Convert(0.0, typeof(double), "signOnly", null) as string;
            string minValue = converter.Convert(resultsData.MinValue, typeof(double), "defaultNoFormat", null) as string;
            string maxValue = converter.Convert(resultsData.MaxValue, typeof(double), "defaultNoFormat", null) as string; //for vizualisation we need only base value without unit!

            double min = 0;
            double max = 0;
            // These numbers come from formatted strings, and a string that does not parse leaves
            // its bound at 0.
            double.TryParse(minValue, out min);
            double.TryParse(maxValue, out max);

            string title = $"{resultsData.ResultsSettings.ActResultsProp.IdentString}";

            title += $" [{zeroValue}]";

            if (resultsData.ResultsSettings.TypeResults == GALVENO.Results.TypeResults.Temperature)
            {
                title = $"{resultsData.ResultsSettings.ActResultsProp.IdentString} [{zeroValue}]";
            }

            Isobands colorIsobands = new Isobands(20);
            Scene2D sceneLegend;

            // Only a CheckSsc result in PlasticStressStrain mode gets the meter; every other
            // combination falls through to the palette.
            if (resultsData.ResultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.PlasticStressStrain && resultsData.ResultsSettings.TypeResults == TypeResults.CheckSsc)
            {
                IList<double> values = new List<double>();
                resultsData.GetIsobandsCheckValues(values, false);

                double input1 = 0;
                double input2 = 0;
                double ratioGreen = 0;

                var magnitude = resultsData.ResultsSettings.ActResultsProp.magnitude;
                // Magnitude 1 prepares stress bands and magnitude 0 prepares strain bands. For any
                // other magnitude no bands are prepared, and the meter receives zero inputs and a
                // zero ratio.
                if (magnitude == 1)
                {
                    colorIsobands.PrepareCheckIsobandsStress(values);
                    double.TryParse(converter.Convert(resultsData.MaxValue, typeof(double), "defaultNoFormat", null) as string, out input1);
                    double.TryParse(converter.Convert(2.35e+08, typeof(double), "defaultNoFormat", null) as string, out input2);
                    ratioGreen = 500.0 / 625.0;
                }
                if (magnitude == 0)
                {
                    colorIsobands.PrepareCheckIsobandsStrain(values);
                    double.TryParse(converter.Convert(resultsData.MaxValue, typeof(double), "defaultNoFormat", null) as string, out input1);
                    double.TryParse(converter.Convert(0.05, typeof(double), "defaultNoFormat", null) as string, out input2);
                    var green = resultsData.MinValue / 0.05;
                    // The ratio is MinValue divided by 0.05, with a floor. MinValue 0.002 gives
                    // 0.04, which is below 0.1, so 0.09 is used; MinValue 0.01 gives 0.2, which is
                    // used as is.
                    ratioGreen = (green < 0.1) ? 0.09 : green;
                }
                sceneLegend = ExpressPictures.CheckMeter(new ExpressPictures.CheckMeterData(title, input1, input2, magnitude == 0) { OkPercent = ratioGreen } );
                LegendControl.CoordinateShapeFlags = GALVENO.ControlLibraryWpf.WpfPresenterScene2D.StatusCoordShape.none;
                LegendControl.UpdateScene(sceneLegend, true);
            }
            else
            {
                // The palette bands use the parsed, unit-converted bounds, not the raw MinValue
                // and MaxValue.
                colorIsobands.PrepareIsobandLimits(nColors, min, max);
                if (resultsData.ResultsSettings.TypeResults == TypeResults.CheckSsc
                    && resultsData.ResultsSettings.ActResultsProp.magnitude == 0)
                {
                    IList<double> values = new List<double>();
                    resultsData.GetIsobandsCheckValues(values, false);
                    // An empty band is inserted between the first two check values only when at
                    // least two are returned.
                    if (values.Count > 1)
                    {
                        colorIsobands.InsertEmptyIsoband(values[0], values[1], 0);
                    }
                }

                sceneLegend = ExpressPictures.PaletteInfo(title, colorIsobands.GetColorList(colorIsobands.NumberColors), min, max, 3, 1.0, null, 1.4);
                LegendControl.CoordinateShapeFlags = GALVENO.ControlLibraryWpf.WpfPresenterScene2D.StatusCoordShape.none;
                LegendControl.UpdateScene(sceneLegend, true);
            }
        }

        public void UpdateSpectrum(IResultsData resultsData)
        {
          
        }

        public void SetHeight(int height)
        {
            double h = (double)height;
            this.Height = h;
            // The legend is kept 5 units shorter than the control and then re-zoomed so its shapes
            // fit the new size.
            this.LegendControl.Height = h - 5;
           this.ZoomAll();
        }

    }
}
