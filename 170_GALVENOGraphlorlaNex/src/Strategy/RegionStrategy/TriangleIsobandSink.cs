/*
 * Takes isoband polygons vertex by vertex and fan-triangulates each one into a flat x, y, z list
 * per band, which GetCoordinates returns later. BeginPolygon resets the ring buffer. AddVertex
 * collects vertices, skipping consecutive repeats. EndPolygon drops a closing duplicate and emits
 * triangles fanned from vertex 0. Bands with a fully transparent color are skipped, and triangles
 * from several polygons of the same band collect in one list.
 */
using System;
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
	sealed class TriangleIsobandSink : IIsobandSink
	{
		Isoband band;
		bool skip;
		const double CoincidenceTolerance = 1e-9;
		const double MinTriangleArea = 1e-9;

		public void BeginPolygon(Isoband band)
		{
			this.band = band;
			// Alpha 0 marks the band invisible, so its vertices are ignored.
			this.skip = band.Color.A == 0;
			ringXyz.Clear();
		}

		public void AddVertex(double x, double y, double z)
		{
			if (skip)
				return;
			int n = ringXyz.Count;
			// A vertex is dropped only when it is within 1e-9 of the previous one on every axis.
			if (n >= 3 &&
				Coincident(ringXyz[n - 3], ringXyz[n - 2], ringXyz[n - 1], x, y, z))
				return;
			ringXyz.Add(x);
			ringXyz.Add(y);
			ringXyz.Add(z);
		}

		public void EndPolygon()
		{
			if (!skip)
			{
				int n = ringXyz.Count / 3;
				int last = (n - 1) * 3;
				// A ring whose last vertex repeats the first is treated as closed, so a square
				// given as five vertices becomes four.
				if (n > 1 && Coincident(
						ringXyz[0], ringXyz[1], ringXyz[2],
						ringXyz[last], ringXyz[last + 1], ringXyz[last + 2]))
					n--;

				if (n >= 3)
				{
					var buffer = GetBuffer(band);
					// Fan triangulation turns n vertices into n - 2 triangles; a pentagon gives
					// (0,1,2), (0,2,3) and (0,3,4).
					for (int i = 1; i + 1 < n; i++)
						AppendTriangle(buffer, 0, i, i + 1);
				}
			}
			band = null;
			skip = false;
			ringXyz.Clear();
		}

		/// <summary>Per-band triangle coordinates (see <see cref="IsobandTriangleGroup"/>), or null when the band has none.</summary>
		public IReadOnlyList<double> GetCoordinates(Isoband band) =>
			trianglesByBand.TryGetValue(band, out var t) ? t : null;

		void AppendTriangle(List<double> buffer, int a, int b, int c)
		{
			double ax = ringXyz[a * 3], ay = ringXyz[a * 3 + 1], az = ringXyz[a * 3 + 2];
			double bx = ringXyz[b * 3], by = ringXyz[b * 3 + 1], bz = ringXyz[b * 3 + 2];
			double cx = ringXyz[c * 3], cy = ringXyz[c * 3 + 1], cz = ringXyz[c * 3 + 2];

			double abX = bx - ax, abY = by - ay, abZ = bz - az;
			double acX = cx - ax, acY = cy - ay, acZ = cz - az;
			// Compares the squared cross magnitude against a squared limit, so no square root is
			// needed.
			double crossX = abY * acZ - abZ * acY;
			double crossY = abZ * acX - abX * acZ;
			double crossZ = abX * acY - abY * acX;
			// Cross magnitude = 2 * area; skip if area is below MinTriangleArea.
			if (crossX * crossX + crossY * crossY + crossZ * crossZ
				<= 2.0 * 2.0 * MinTriangleArea * MinTriangleArea)
				return;

			buffer.Add(ax); buffer.Add(ay); buffer.Add(az);
			buffer.Add(bx); buffer.Add(by); buffer.Add(bz);
			buffer.Add(cx); buffer.Add(cy); buffer.Add(cz);
		}

		List<double> GetBuffer(Isoband band)
		{
			if (!trianglesByBand.TryGetValue(band, out var buffer))
			{
				buffer = new List<double>();
				trianglesByBand[band] = buffer;
			}
			return buffer;
		}

		static bool Coincident(double ax, double ay, double az, double bx, double by, double bz) =>
			Math.Abs(ax - bx) < CoincidenceTolerance &&
			Math.Abs(ay - by) < CoincidenceTolerance &&
			Math.Abs(az - bz) < CoincidenceTolerance;

		/// <summary>
		/// Keyed by Isoband reference, because Isoband does not override equality.
		/// </summary>
		readonly Dictionary<Isoband, List<double>> trianglesByBand
			= new Dictionary<Isoband, List<double>>();
		/// <summary>
		/// Vertex ring of the current polygon, three doubles per vertex, cleared at each
		/// BeginPolygon and EndPolygon.
		/// </summary>
		readonly List<double> ringXyz = new List<double>(12);
	}
}
