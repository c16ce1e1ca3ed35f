/*
 * Plain data holders for a chart: named, coloured point series plus the axis maxima and unit
 * labels for the U and FI axes.
 */
using System.Collections.Generic;

namespace SolverM.Evnoro
{
    public sealed class GraphSeries
    {
        public string Name { get; set; }
        public bool IsDisplacement { get; set; }
        public int ColorArgb { get; set; }
        public List<GraphPoint> Points { get; } = new List<GraphPoint>();
    }

    public sealed class GraphSnapshot
    {
        public List<GraphSeries> Series { get; } = new List<GraphSeries>();
        public int MaxX { get; set; }
        public float MaxYu { get; set; }
        public float MaxYfi { get; set; }
        public string UnitU { get; set; } = "[m]";    // jednotky pro posuny
        public string UnitFi { get; set; } = "[rad]";  // jednotky pro natočení
        /// <summary>
        /// False when there are no series or when MaxX is 0 or negative, even if the series hold
        /// points.
        /// </summary>
        public bool HasData => Series.Count > 0 && MaxX > 0;
    }
}
