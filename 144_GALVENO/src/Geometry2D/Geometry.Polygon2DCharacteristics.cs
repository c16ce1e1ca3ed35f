using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.Geometry2D.Characteristics;
using GALVENO.Mathematics;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Represents Polygon2DCharacteristics.
	/// </summary>
	public static class Polygon2DCharacteristics
	{
		/// <summary>
		/// Calculates the characteristics of the polygon.
		/// </summary>
		/// <param name="polygon">The polygon.</param>
		/// <param name="chars">The characteristics.</param>
		public static void Calculate(IPolygon2D polygon, ref Characteristics.Characteristics chars)
		{
			// Accumulates into chars, so the caller must start from zeroed characteristics or the
			// result sums with what is already there.
			CalculateFullCharacteristics(polygon, ref chars);
		}

		/// <summary>
		/// Calculates the characteristics of the polygon.
		/// </summary>
		/// <param name="polygon">The polygon.</param>
		/// <param name="chars">The characteristics.</param>
		public static void Calculate(IEnumerable<IPolygon2D> polygons, ref Characteristics.Characteristics chars)
		{
			foreach (IPolygon2D polygon in polygons)
			{
				Calculate(polygon, ref chars);
			}
		}

		/// <summary>
		/// Calculates the characteristics of the polygon.
		/// </summary>
		/// <param name="polygon">The polygon.</param>
		/// <param name="cut">The cut.</param>
		/// <param name="chars">The characteristics.</param>
		public static void Calculate(IPolygon2D polygon, ICut cut, ref Characteristics.Characteristics chars)
		{
			CalculateCuttedCharacteristics(polygon, cut, ref chars);
		}

		/// <summary>
		/// Calculates the characteristics of the polygon.
		/// </summary>
		/// <param name="polygons">The polygons.</param>
		/// <param name="cut">The cut.</param>
		/// <param name="chars">The characteristics.</param>
		public static void Calculate(IEnumerable<IPolygon2D> polygons, ICut cut, ref Characteristics.Characteristics chars)
		{
			foreach (IPolygon2D polygon in polygons)
			{
				CalculateCuttedCharacteristics(polygon, cut, ref chars);
			}
		}

		/// <summary>
		/// Calculates the characteristics of the polygon.
		/// </summary>
		/// <param name="polygon">The polygon.</param>
		/// <param name="dirX">The dir X.</param>
		/// <param name="maxX">The max X.</param>
		/// <param name="minX">The min X.</param>
		/// <param name="chars">The characteristics.</param>
		public static void Calculate(IPolygon2D polygon, Vector dirX, double maxX, double minX, ref Characteristics.Characteristics chars)
		{
			CalculateStrippedCharacteristics(polygon, dirX, maxX, minX, ref chars);
		}

		/// <summary>
		/// Calculates the full characteristics.
		/// </summary>
		/// <param name="polygon">The polygon.</param>
		/// <param name="chars">The chars.</param>
		private static void CalculateFullCharacteristics(IPolygon2D polygon, ref Characteristics.Characteristics chars)
		{
			// Fewer than two vertices contributes nothing; the sum runs over consecutive vertex
			// pairs only and does not add the closing edge from the last vertex back to the first,
			// so the polygon is expected to repeat its first point at the end.
			int count = polygon.Count;
			if (count > 1)
			{
				double ax = polygon[0].X;
				double ay = polygon[0].Y;

				for (int i = 1; i < count; i++)
				{
					double dx = polygon[i].X - ax;
					double dy = polygon[i].Y - ay;

					// Each edge adds its Green's theorem contribution; counter-clockwise vertex
					// order gives positive area, clockwise gives negative, which lets holes be
					// subtracted by reversing their order.
					Add(ref ax, ref ay, ref dx, ref dy, ref chars);

					ax = polygon[i].X;
					ay = polygon[i].Y;
				}
			}
		}

		/// <summary>
		/// Calculates the cutted characteristics.
		/// </summary>
		/// <param name="polygon">The polygon.</param>
		/// <param name="cut">The cut.</param>
		/// <param name="chars">The chars.</param>
		private static void CalculateCuttedCharacteristics(IPolygon2D polygon, ICut cut, ref Characteristics.Characteristics chars)
		{
			if (polygon.Count > 1)
			{
				// The cut line's normal, so projecting a point onto it measures signed distance
				// across the line; the line itself projects to minx.
				Vector direction = new Vector(cut.Direction.Y, -cut.Direction.X);
				direction.Normalize();

				Point point = cut.Point;

				double minx = Vector.Multiply((Vector)point, direction);
				// An infinite bound turns the strip into a half-plane; the side chooses which
				// half, since the bounds are swapped below if maxx ends up smaller.
				double maxx = cut.Side == default(IntegrationSide) ? double.NegativeInfinity : double.PositiveInfinity;

				CalculateStrippedCharacteristics(polygon, direction, maxx, minx, ref chars);
			}
		}

		/// <summary>
		/// Calculates the stripped characteristics.
		/// </summary>
		/// <param name="polygon">The polygon.</param>
		/// <param name="direction">The direction.</param>
		/// <param name="maxX">The max X.</param>
		/// <param name="minX">The min X.</param>
		/// <param name="chars">The chars.</param>
		private static void CalculateStrippedCharacteristics(IPolygon2D polygon, Vector direction, double maxX, double minX, ref Characteristics.Characteristics chars)
		{
			int count = polygon.Count;
			if (count > 1)
			{
				// Bounds may come in either order; after the swap minX is always the lower one.
				if (maxX < minX)
				{
					Tools.Swap(ref maxX, ref minX);
				}

				Characteristics.Characteristics stripChars = new Characteristics.Characteristics();

				// Normalizing makes minX and maxX distances along the direction rather than scaled
				// projections.
				direction.Normalize();

				// Starting from the last vertex makes the first iteration handle the closing edge
				// from the last point to the first.
				Point p = polygon[count - 1];
				double val = (Vector)p * direction;

				// Classifies a vertex as below the strip (-1), inside it (0) or above it (1).
				int flg = val < minX ? -1 : (val > maxX ? 1 : 0);

				Point? start = null;
				Point previous = new Point();

				for (int i = 0; i < count; i++)
				{
					Point p2 = polygon[i];
					double val2 = (Vector)p2 * direction;

					int flg2 = val2 < minX ? -1 : (val2 > maxX ? 1 : 0);

					if (flg == flg2)
					{
						if (flg == 0)
						{
							Add(ref p, ref p2, ref stripChars);
							previous = p2;

							if (start == null)
							{
								start = p;
							}
						}
					}
					else
					{
						// The edge crosses a strip boundary; pm1 and pm2 are where it enters and
						// leaves the strip, and the part between them is added.
						Point pm1;
						if (flg == 1)
						{
							pm1 = (p2 - p)*(maxX - val)/(val2 - val) + p;
							if (start != null)
							{
								// Joins the last point on the boundary to this crossing with a
								// segment along the boundary line, closing the clipped outline
								// there.
								Add(ref previous, ref pm1, ref stripChars);
								previous = pm1;
							}
						}
						else if (flg == -1)
						{
							pm1 = (p2 - p) * (minX - val) / (val2 - val) + p;
							if (start != null)
							{
								Add(ref previous, ref pm1, ref stripChars);
								previous = pm1;
							}
						}
						else 
						{
							// The edge starts inside, so the clipped part starts at the original
							// vertex.
							pm1 = p;
						}

						Point pm2;
						if (flg2 == 1)
						{
							// Division cannot be by zero here because flg2 differs from flg, so
							// val2 differs from val.
							pm2 = (p2 - p) * (maxX - val) / (val2 - val) + p;
						}
						else if (flg2 == -1)
						{
							pm2 = (p2 - p) * (minX - val) / (val2 - val) + p;
						}
						else
						{
							pm2 = p2;
						}

						Add(ref pm1, ref pm2, ref stripChars);
						previous = pm2;

						if (start == null)
						{
							start = pm1;
						}
					}

					p = p2;
					val = val2;
					flg = flg2;
				}

				// If no part of the polygon lies in the strip, start stays null and chars is left
				// unchanged.
				if (start != null)
				{
					Point st = start.Value;

					// Closes the clipped outline back to its first point.
					Add(ref previous, ref st, ref stripChars);

					chars = chars + stripChars;
				}
			}
		}

		/// <summary>
		/// Adds the specified a.
		/// </summary>
		/// <param name="a">A.</param>
		/// <param name="b">The b.</param>
		/// <param name="chars">The chars.</param>
		private static void Add(ref Point a, ref Point b, ref Characteristics.Characteristics chars)
		{
			double ax = a.X;
			double ay = a.Y;

			double dx = b.X - ax;
			double dy = b.Y - ay;

			Add(ref ax, ref ay, ref dx, ref dy, ref chars);
		}

		/// <summary>
		/// Adds the specified ax.
		/// </summary>
		/// <param name="ax">The ax.</param>
		/// <param name="ay">The ay.</param>
		/// <param name="dx">The dx.</param>
		/// <param name="dy">The dy.</param>
		/// <param name="chars">The chars.</param>
		private static void Add(ref double ax, ref double ay, ref double dx, ref double dy, ref Characteristics.Characteristics chars)
		{
			// Exact edge terms of the Green's theorem integrals for area, first moments, second
			// moments and product moment, taken about the origin. Example: edges of the unit
			// square (0,0),(1,0),(1,1),(0,1) give A = 1, Sx = Sy = 0.5.
			chars.A += (ax * dy - ay * dx) / 2;
			chars.Sx += -dx * (3 * ay * ay + 3 * ay * dy + dy * dy) / 6;              
			chars.Sy += +dy * (3 * ax * ax + 3 * ax * dx + dx * dx) / 6;
			chars.Ix += -dx * (4 * ay * (ay * ay + dy * dy) + dy * (ay * ay * 6 + dy * dy)) / 12;
			chars.Iy += +dy * (4 * ax * (ax * ax + dx * dx) + dx * (ax * ax * 6 + dx * dx)) / 12;

			chars.Ixy += dy * (ax * ax * ay * 12 + ax * ay * dx * 12 + ax * ax * dy * 6 +
							ay * dx * dx * 4 + ax * dx * dy * 8 + dx * dx * dy * 3) / 24;
		}
	}
}
