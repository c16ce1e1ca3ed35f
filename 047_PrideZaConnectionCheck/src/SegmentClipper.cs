/*
 * Measures how much of a straight segment's length is covered by intervals centred on given
 * positions. The segment is split into dashes of width deltaX along X if it is horizontal,
 * otherwise along Y. Each position then marks the dashes that fall inside its interval, and the
 * result is the number of marked dashes times deltaX. Marking runs in one task per position.
 */
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.ConnectionCheck
{
    [System.Obsolete]
    public class SegmentClipper
    {
        private double deltaX { get; set; }
        private double correctionFactor { get; set; }
        private IList<Dash> dashList { get; set; }
        private IDictionary<double, double> relPosList { get; set; }
        private ISegment3D segment { get; set; }
        private double shiftParam { get; set; }

        /// <summary>
        /// shiftValue scales every relative half-width supplied through AddRelativePositions.
        /// </summary>
        public SegmentClipper(ISegment3D segment, double shiftValue)
        {
            this.segment = segment;
            this.shiftParam = shiftValue;
            this.relPosList = new Dictionary<double, double>();
            this.dashList = new List<Dash>();
            deltaX = 0.01;
            correctionFactor = 0.005;
        }

        /// <summary>
        /// Replaces the dictionary. Keys are positions measured from the segment's lower end
        /// coordinate, and each value times shiftParam gives the half-width of that position's
        /// interval.
        /// </summary>
        public void AddRelativePositions(IDictionary<double, double> relPosList)
        {
            this.relPosList = relPosList;
        }

        private void Discretisation()
        {
            double a;
            double b;
            // A Y difference under 0.001 counts as horizontal, so the length is taken along X;
            // otherwise it is taken along Y.
            if (Math.Abs(segment.StartPoint.Y - segment.EndPoint.Y) < 0.001)
            {
                a = Math.Min(segment.StartPoint.X, segment.EndPoint.X);
                b = Math.Max(segment.StartPoint.X, segment.EndPoint.X);
            }
            else
            {
                a = Math.Min(segment.StartPoint.Y, segment.EndPoint.Y);
                b = Math.Max(segment.StartPoint.Y, segment.EndPoint.Y);
            }

            // Each deltaX step adds one dash, created at the step's midpoint offset. Dashes are
            // appended, so every GetClippedLength call adds another full set.
            for (double i = 0; i < b - a; i += deltaX)
            {
                dashList.Add(new Dash(i + correctionFactor));
            }
        }

        private void SegmentClipping()
        {
            var taskList = new List<Task>();
            foreach (var relPos in relPosList)
            {

                // One task per position, all running at once over the same dashes; each task only
                // ever sets IsChecked to true.
                var task = new Task(() =>
                {
                    foreach (var dash in dashList.AsParallel())
                    {
                        if (!dash.IsChecked)
                        {
                            Clip(dash, relPos);
                        }
                    }
                });
                task.Start();
                taskList.Add(task);

            }
            Task.WaitAll(taskList.ToArray());
        }

        private void Clip(Dash dash, KeyValuePair<double, double> relPos)
        {
            double position = relPos.Key;
            double shiftBy = shiftParam * relPos.Value;
            // The interval is open, so a dash exactly on its boundary stays unmarked.
            if (dash.X > position - shiftBy && dash.X < position + shiftBy)
            {
                dash.IsChecked = true;
            }
        }

        /// <summary>
        /// Example: with length 0.05, dashes sit at 0.005 to 0.045. Position 0.02 with value 1 and
        /// shiftParam 0.01 covers (0.01, 0.03), marking 0.015 and 0.025, so the result is 0.02.
        /// </summary>
        public double GetClippedLength()
        {
            Discretisation();
            SegmentClipping();
            return dashList.Count(d => d.IsChecked) * deltaX;
        }
    }
}
