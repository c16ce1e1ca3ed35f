/*
 * Holds the result of one interaction-curve check for a combination. The constructor fixes the
 * calculation type, and the caller sets the two 3D polygons, Cut and LoadChart.
 */
using GALVENO.Results.Checks;
using GALVENO.Analysis;
using GALVENO.ServiceTypes;
using GALVENO.Common;
using System.Windows;
using System.Windows.Media.Media3D;
using GALVENO.Geometry3D;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public class ResInteractionDiagram : ResOneCombiBase, IResultCheckBase
    {
        public ResInteractionDiagram()
        {
            this.CalcType = CalculationType.ULS_Interraction_Curve;
        }
        private Polygon3D cut;
        public Polygon3D Cut
        {
            get { return this.cut; }
            set { this.cut = value; }
        }

        private Polygon3D loadChart;
        public Polygon3D LoadChart
        {
            get { return this.loadChart; }
            set { this.loadChart = value; }
        }
    }
}
