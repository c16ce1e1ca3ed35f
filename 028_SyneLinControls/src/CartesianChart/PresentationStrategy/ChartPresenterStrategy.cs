/*
 * Base for chart presenters: subclasses build from a CartesianChartModel in CreateChart and return
 * a control from GetViewport. Model exposes myModel, which is null until a subclass sets it.
 */
using GALVENO.Common.Tools;
using SyneLin.Controls.CartesianChart.Model;
using PrideZa.Diagnostics;
using System.Windows.Controls;

namespace SyneLin.Controls.CartesianChart.PresentationStrategy
{
    public abstract class ChartPresenterStrategy
    {
        protected CartesianChartModel myModel;

        public abstract Control GetViewport();

        /// <summary>
        /// Create chart viewport
        /// </summary>
        /// <param name="model">chart model</param>
        public abstract void CreateChart(CartesianChartModel model);

        public CartesianChartModel Model => myModel;
    }
}
