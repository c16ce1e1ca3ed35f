/*
 * Isoband describes one colored range of result values with its outline polylines. Isoline is a
 * single contour value, taken from a band or given directly, and collects segments into connected
 * polylines. Isoline.AddLine drops null and zero-length segments and passes the rest to
 * AddSegment. AddSegment extends an existing polyline, joins two polylines the segment bridges, or
 * starts a new one.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
	[DebuggerDisplay("[{MinValue}, {MaxValue}],{Inx} Count={BaseBands.Count}")]
	public class Isoband
	{
		public Isoband(int inx)
		{
			BaseBands = new List<IPolyLine3D>();
			Color = Color.FromRgb(0, 0, 0);
			Inx = inx;
		}
		/// <summary>
		/// The copy shares the same BaseBands list object, and Inx stays 0.
		/// </summary>
		public Isoband(Isoband isoband)
		{
			this.BaseBands = isoband.BaseBands;
			this.Color = isoband.Color;
			this.MinValue = isoband.MinValue;
			this.MaxValue = isoband.MaxValue;
		}
		public IList<IPolyLine3D> BaseBands { get; set; }
		public Color Color { get; set; }
		public int Inx { get; set; }
		public double MinValue { get; set; }
		public double MaxValue { get; set; }

		public bool IsOnIsoband(double value)
		{
			// Both limits are inclusive.
			if (value >= MinValue && value <= MaxValue)
				return true;
			return false;
		}

	}

	public class Isoline : Isoband
	{
		public Isoline(Isoband isoband) : base(isoband)
		{
			// The contour sits at the band midpoint, so band [2, 6] gives Value 4.
			Value = (isoband.MinValue + isoband.MaxValue) * 0.5;
			ZeroLine = false;
			BasePolylines = new List<IPolyLine3D>();
		}

		public Isoline(double value, bool zeroLine = false) : base(0)
		{
			this.Value = value;
			this.ZeroLine = zeroLine;
			BasePolylines = new List<IPolyLine3D>();
			// Min and max both collapse to the value, so IsOnIsoband matches only that value.
			this.MinValue = value;
			this.MaxValue = value;
		}

		public IList<IPolyLine3D> BasePolylines { get; private set; }
		public double Value { get; private set; }
		public bool ZeroLine { get; private set; }

		public void AddLine(ISegment3D line)
		{
			if (line == null)
				return;

			if (line.StartPoint.IsEqual(line.EndPoint))
				return;

			AddSegment(BasePolylines, line);
		}

		// Appends the segment to the first polyline that accepts it; a second polyline that
		// also touches the segment is merged into the first one.
		static void AddSegment(IList<IPolyLine3D> polylines, ISegment3D segment)
		{
			IPolyLine3D first = null;
			for (int i = 0; i < polylines.Count; i++)
			{
				IPolyLine3D polyline = polylines[i];
				if (first == null)
				{
					if (polyline.Append(segment))
						first = polyline;
				}
				else if (polyline.CanAppendSegment(segment))
				{
					// The segment bridges first and this polyline, so this one is merged into
					// first and removed. Because first has a lower index, removing index i leaves
					// first in place.
					if (!first.MergePolylines(polyline))
						throw new NotSupportedException("Why here?");
					polylines.RemoveAt(i);
					return;
				}
			}

			// No polyline accepted the segment, so it starts a new chain.
			if (first == null)
			{
				IPolyLine3D chain = new PolyLine3D();
				chain.Add(segment);
				polylines.Add(chain);
			}
		}
	}

}
