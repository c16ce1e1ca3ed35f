/*
 * Measures how much of a straight segment is covered by intervals centred on given positions. The
 * dashes are ten times finer than in SegmentClipper: 0.001 wide, each placed at its step's
 * midpoint. Positions are processed one after another, each marking the dashes inside its open
 * interval. The returned length is the number of marked dashes times the dash width.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using PrideZa.ConnectionBasicTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheck
{
    public class SegmentClipperNonThread
    {
        private double deltaX { get; set; }
        private double correctionFactor { get; set; }
        private IList<Dash> dashList { get; set; }
        private IDictionary<double, double> relPosList { get; set; }
        private ISegment3D segment { get; set; }
        private double shiftParam { get; set; }

        /// <summary>
        /// shiftValue scales each relative half-width given by the dictionary values.
        /// </summary>
        public SegmentClipperNonThread(ISegment3D segment, double shiftValue)
        {
            this.segment = segment;
            this.shiftParam = shiftValue;
            this.relPosList = new Dictionary<double, double>();
            this.dashList = new List<Dash>();
            deltaX = 0.001;
            correctionFactor = 0.0005;
        }

        public void AddRelativePositions(IDictionary<double, double> relPosList)
        {
            this.relPosList = relPosList;
        }

        private void Discretisation()
        {
            double a;
            double b;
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

            // Dashes are appended on every call, so GetClippedLength is meant to be called once
            // per instance.
            for (double i = 0; i < b - a; i += deltaX)
            {
                dashList.Add(new Dash(i + correctionFactor));
            }
        }

        private void SegmentClipping()
        {
            // Dashes already marked by an earlier position are skipped, so overlapping intervals
            // are not counted twice.
            foreach (var relPos in relPosList)
            {
                foreach (Dash dash in dashList.AsParallel())
                {
                    if (!dash.IsChecked)
                    {
                        Clip(dash, relPos);
                    }
                }
            }
        }

        private void Clip(Dash dash, KeyValuePair<double, double> relPos)
        {
            double position = relPos.Key;
            double shiftBy = shiftParam * relPos.Value;
            if (dash.X > position - shiftBy && dash.X < position + shiftBy)
            {
                dash.IsChecked = true;
            }
        }

        /// <summary>
        /// Example: position 0.1 with value 2 and shiftParam 0.01 covers (0.08, 0.12). This marks
        /// the 40 dashes from 0.0805 to 0.1195, giving 0.04.
        /// </summary>
        public double GetClippedLength()
        {
            Discretisation();
            SegmentClipping();
            return dashList.Count(d => d.IsChecked) * deltaX;
        }
    }
}
