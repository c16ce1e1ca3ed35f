/*
 * Plain result data: a bounding box whose height and width do not depend on edge order, and a
 * supporting area value stored with a list of 2D regions.
 */
using System.Collections.Generic;
using GALVENO.Geometry2D;
using System;

namespace PrideZa.ConnectionBasicTypes.Data
{
	public struct BoundingBox
	{
		public double Top { get; set; }
		public double Bottom { get; set; }
		public double Left { get; set; }
		public double Right { get; set; }
		public double GetHeight()
		{
			// For example, Top 2 and Bottom 5 give a height of 3.
			return Math.Abs(Top - Bottom);
		}
		public double GetWidth()
		{
			return Math.Abs(Left - Right);
		}
	}

	public class CrtBlockSupportAreaResults
	{
		public double SupportingArea { get; set; }

		public IList<IRegion2D> SupportingRegions { get; set; }
	}
}
