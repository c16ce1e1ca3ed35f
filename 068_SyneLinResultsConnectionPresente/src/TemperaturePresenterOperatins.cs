/*
 * Picks a color for a check result's current temperature. Band limits are prepared with a count of
 * 20 between the result's own minimum and maximum temperatures. The first band containing the
 * value gives the color, or LightGray when none does. Temperatures must be non-null and non-empty
 * for Max and Min to succeed.
 */
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using CI.Presenter;
using SyneLin.ConnectionPresenter;
using System.Linq;

namespace SyneLin.ResultsConnectionPresenter
{
    public static class TemperaturePresenterOperatins
    {
        public static System.Windows.Media.Color TempColor(CheckResultVM myCheckResult)
        {
            var resultColor = System.Windows.Media.Colors.LightGray;
            double maxTemp = myCheckResult.Temperatures.Max();
            double minTemp = myCheckResult.Temperatures.Min();
            double actTep = myCheckResult.Temperature;
            var temps = new Isobands(20);
            temps.PrepareIsobandLimits(20, minTemp, maxTemp);
            var isoband = temps.BaseBands.FirstOrDefault(b => (b.MinValue <= actTep) && (actTep <= b.MaxValue));
            if (isoband != null)
            {
                resultColor = isoband.Color;
            }

            return resultColor;
        }
    }
}
