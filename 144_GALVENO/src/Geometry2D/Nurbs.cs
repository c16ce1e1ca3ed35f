/*
 * Evaluates a rational B-spline curve in the plane at evenly spaced parameter values. Create
 * requires a knot count of control points plus degree plus one, or builds a clamped uniform knot
 * vector. It then samples t from zero to the last knot. GetPoint sums each control point times its
 * weight and Cox–de Boor basis value, then divides by the summed weights.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
    public class Nurbs
    {
        public class ControlPoint
        {
            public Point Point { get; set; }

            public double Weight { get; set; }

            public ControlPoint()
            {

            }
        }

        public IEnumerable<Point> Create(int count, int degree, double[] knots, ControlPoint[] controlPoints)
        {
			if (controlPoints == null ||
				(knots != null && controlPoints.Length + degree + 1 != knots.Length))
			{
				yield break;
			}

			var knotVector = knots ?? InitializeKnots(controlPoints.Length, degree);

			var lastKnot = knotVector[knotVector.Length - 1];
			for (var i = 0; i < count; i++)
			{
				// With count 5 and a last knot of 1, t runs 0, 0.25, 0.5, 0.75 and 1.
				var t = (lastKnot * i) / (count - 1);

				if (t >= knotVector[degree])
				{
					yield return GetPoint(Math.Min(t, lastKnot), degree, knotVector, controlPoints);
				}
			}
		}

		/// <summary>
		/// For p 4 and degree 2 this gives 0,0,0,0.5,1,1,1: degree+1 leading zeros (index degree
		/// keeps its default zero), evenly spaced interior knots, then degree+1 ones.
		/// </summary>
		private static double[] InitializeKnots(int p, int degree)
		{
			var knots = new double[p + degree + 1];
			for (var i = 0; i < degree; i++)
			{
				knots[i] = 0;
			}

			for (var i = degree + 1; i < knots.Length - (degree + 1); i++)
			{
				knots[i] = (double)(i - degree) / (double)(p - 1 - (degree) + 1);
			}

			for (var i = knots.Length - (degree + 1); i < knots.Length; i++)
			{
				knots[i] = 1;
			}

			return knots;
		}

		private Point GetPoint(double t, int degree, double[] knots, ControlPoint[] controlPoints)
		{
            var w = 0.0;
            var x = 0.0;
            var y = 0.0;

			for (var i = 0; i < controlPoints.Length; i++)
			{
				var r = RationalFunc(t, i, degree, knots, controlPoints);
				w += r;
                x += r * controlPoints[i].Point.X;
				y += r * controlPoints[i].Point.Y;
            }

			return new Point(x / w, y / w);
		}

		private double RationalFunc(double t, int k, int degree, double[] knots, ControlPoint[] controlPoints)
		{
			return controlPoints[k].Weight * CoxDeBoor(t, k, degree, knots);
		}

		private double CoxDeBoor(double t, int k, int degree, double[] knots)
		{
			if (degree == 0)
			{
				// Both ends are inclusive, so at an interior knot two spans return 1; dividing by
				// w in GetPoint still gives a weighted average.
				if (knots[k] <= t && t <= knots[k + 1])
				{
					return 1.0;
				}
				else
				{
                    return 0.0;
                }
			}

			double first;

			// A zero-width span from repeated knots contributes nothing, which avoids dividing by
			// zero.
			if (knots[k + degree] != knots[k])
			{
				first = ((t - knots[k]) / (knots[k + degree] - knots[k])) * CoxDeBoor(t, k, degree - 1, knots);
			}
			else
			{
				first = 0;
			}

			double second;

			if (knots[k + degree + 1] != knots[k + 1])
			{
				second = ((knots[k + degree + 1] - t) / (knots[k + degree + 1] - knots[k + 1])) * CoxDeBoor(t, k + 1, degree - 1, knots);
			}
			else
			{
				second = 0;
			}

			return first + second;
		}
	}
}
