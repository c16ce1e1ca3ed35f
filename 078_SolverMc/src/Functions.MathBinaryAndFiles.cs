using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SolverMc {
	/// <summary>
	/// Helpers of the solver manager written from its callers: vectors and 3x3 matrices (stored
	/// row by row in arrays of 9), interpolation in tables, binary reading and writing of the
	/// solver files, hashes and comparisons, and the machine information that the log shows.
	/// </summary>
	public static partial class Functions {
		#region vectors and matrices
		/// <summary>Vector from point a to point b.</summary>
		public static double[] CreateVectorAB(double[] a, double[] b) {
			int n = Math.Min(a.Length, b.Length);
			double[] v = new double[n];
			for (int i = 0; i < n; i++) v[i] = b[i] - a[i];
			return v;
		}

		public static double CalcLenghtOfVector(double[] v) {
			double s = 0;
			for (int i = 0; i < v.Length; i++) s += v[i] * v[i];
			return Math.Sqrt(s);
		}

		public static double[] MultiplyVector(double factor, double[] v) {
			double[] r = new double[v.Length];
			for (int i = 0; i < v.Length; i++) r[i] = factor * v[i];
			return r;
		}

		public static List<double> MultiplyVector(double factor, List<double> v) {
			return v.Select(x => factor * x).ToList();
		}

		/// <summary>
		/// Distance of two points. horizontal leaves z out; z_coord says that the points carry a
		/// z coordinate (otherwise only x and y are there to compare).
		/// </summary>
		public static double CalcDistance(double[] a, double[] b, bool horizontal = false, bool z_coord = true) {
			int n = Math.Min(a.Length, b.Length);
			if (horizontal || !z_coord) n = Math.Min(n, 2);
			double s = 0;
			for (int i = 0; i < n; i++) s += (b[i] - a[i]) * (b[i] - a[i]);
			return Math.Sqrt(s);
		}

		/// <summary>Slope of the line through (x1, y1) and (x2, y2).</summary>
		public static double CalcDerivation(double x1, double y1, double x2, double y2) {
			return (y2 - y1) / (x2 - x1);
		}

		static int Dim(double[] m) {
			int n = (int)Math.Round(Math.Sqrt(m.Length));
			if (n * n != m.Length) throw new ArgumentException("Matrix of " + m.Length + " values is not square.");
			return n;
		}

		/// <summary>m · v for a square matrix stored row by row.</summary>
		public static double[] MatrixXVector(double[] m, double[] v) {
			int n = Dim(m);
			double[] r = new double[n];
			for (int i = 0; i < n; i++) {
				double s = 0;
				for (int j = 0; j < n; j++) s += m[i * n + j] * v[j];
				r[i] = s;
			}
			return r;
		}

		/// <summary>mᵀ · v for a square matrix stored row by row.</summary>
		public static double[] MatrixTransXVector(double[] m, double[] v) {
			int n = Dim(m);
			double[] r = new double[n];
			for (int i = 0; i < n; i++) {
				double s = 0;
				for (int j = 0; j < n; j++) s += m[j * n + i] * v[j];
				r[i] = s;
			}
			return r;
		}

		/// <summary>Transposed matrix (rows × cols given, or square).</summary>
		public static double[] MatrixTransformation(double[] m, int rows, int cols) {
			double[] t = new double[rows * cols];
			for (int i = 0; i < rows; i++)
				for (int j = 0; j < cols; j++) t[j * rows + i] = m[i * cols + j];
			return t;
		}

		public static double[] MatrixTransformation(double[] m) {
			int n = Dim(m);
			return MatrixTransformation(m, n, n);
		}

		public static bool TryMatrixTransformation(double[] m, out double[] t) {
			t = null;
			if (m == null) return false;
			int n = (int)Math.Round(Math.Sqrt(m.Length));
			if (n * n != m.Length) return false;
			t = MatrixTransformation(m, n, n);
			return true;
		}

		/// <summary>a · b for square matrices of the same size.</summary>
		public static bool TryMatrixMultiplication(double[] a, double[] b, out double[] c) {
			c = null;
			if (a == null || b == null || a.Length != b.Length) return false;
			int n = (int)Math.Round(Math.Sqrt(a.Length));
			if (n * n != a.Length) return false;
			c = new double[a.Length];
			for (int i = 0; i < n; i++)
				for (int j = 0; j < n; j++) {
					double s = 0;
					for (int k = 0; k < n; k++) s += a[i * n + k] * b[k * n + j];
					c[i * n + j] = s;
				}
			return true;
		}

		/// <summary>
		/// Rotation matrix about the axis (Rodrigues' formula). Without an angle the length of the
		/// vector is the angle (a rotation vector).
		/// </summary>
		public static double[] Rodrigues(double[] axis, double? angle) {
			double len = CalcLenghtOfVector(axis);
			double phi = angle ?? len;
			double[] r = new double[9] { 1, 0, 0, 0, 1, 0, 0, 0, 1 };
			if (len < 1e-15 || Math.Abs(phi) < 1e-15) return r;
			double x = axis[0] / len, y = axis[1] / len, z = axis[2] / len;
			double c = Math.Cos(phi), s = Math.Sin(phi), t = 1 - c;
			return new double[9] {
				t * x * x + c, t * x * y - s * z, t * x * z + s * y,
				t * x * y + s * z, t * y * y + c, t * y * z - s * x,
				t * x * z - s * y, t * y * z + s * x, t * z * z + c };
		}

		/// <summary>The vector turned by the angle about the axis.</summary>
		public static double[] RodriguesRotateVector(double[] v, double[] axis, double angle) {
			return MatrixXVector(Rodrigues(axis, angle), v);
		}

		/// <summary>
		/// Transformation matrix (rows: local x, y, z) of a member along the vector: local y lies
		/// horizontal (perpendicular to x and the global z; for a vertical member it is the global
		/// y), local z completes the right-handed system; then both turn by the angle about x.
		/// </summary>
		public static void MatrixRotationVectorToGlobalSystem(double[] vector, double angle, out double[] t) {
			double len = CalcLenghtOfVector(vector);
			double[] x = MultiplyVector(1.0 / len, vector);
			double[] y;
			if (Math.Abs(x[2]) < 0.999999) {
				y = new double[] { -x[1], x[0], 0 };
				y = MultiplyVector(1.0 / CalcLenghtOfVector(y), y);
			} else {
				y = new double[] { 0, 1, 0 };
			}
			double[] z = { x[1] * y[2] - x[2] * y[1], x[2] * y[0] - x[0] * y[2], x[0] * y[1] - x[1] * y[0] };
			if (angle != 0) {
				double[] r = Rodrigues(x, angle);
				y = MatrixXVector(r, y);
				z = MatrixXVector(r, z);
			}
			t = new double[] { x[0], x[1], x[2], y[0], y[1], y[2], z[0], z[1], z[2] };
		}

		public static double Det3x3(double[] m) {
			return m[0] * (m[4] * m[8] - m[5] * m[7]) - m[1] * (m[3] * m[8] - m[5] * m[6]) + m[2] * (m[3] * m[7] - m[4] * m[6]);
		}

		/// <summary>
		/// Whether the symmetric matrix is positive definite (a Cholesky factorisation succeeds).
		/// With semi, zero pivots (up to round-off) are accepted too.
		/// </summary>
		public static bool IsPositiveDefinite(double[,] a, bool semi = false) {
			int n = a.GetLength(0);
			double[,] l = new double[n, n];
			double scale = 0;
			for (int i = 0; i < n; i++) scale = Math.Max(scale, Math.Abs(a[i, i]));
			double tol = 1e-12 * Math.Max(scale, 1e-300);
			for (int j = 0; j < n; j++) {
				double d = a[j, j];
				for (int k = 0; k < j; k++) d -= l[j, k] * l[j, k];
				if (d < -tol || (!semi && d <= tol)) return false;
				l[j, j] = d > 0 ? Math.Sqrt(d) : 0;
				for (int i = j + 1; i < n; i++) {
					double s = a[i, j];
					for (int k = 0; k < j; k++) s -= l[i, k] * l[j, k];
					l[i, j] = l[j, j] > 0 ? s / l[j, j] : 0;
				}
			}
			return true;
		}

		public static bool IsPositiveDefinite(double[][] a, bool semi = false) {
			int n = a.Length;
			double[,] m = new double[n, n];
			for (int i = 0; i < n; i++) for (int j = 0; j < n; j++) m[i, j] = a[i][j];
			return IsPositiveDefinite(m, semi);
		}

		/// <summary>Roots of a·x² + b·x + c = 0; false when there is no real root.</summary>
		public static bool TryFindQuadraticRoot(double a, double b, double c, out (double, double) roots) {
			roots = (double.NaN, double.NaN);
			if (a == 0) {
				if (b == 0) return false;
				roots = (-c / b, -c / b);
				return true;
			}
			double d = b * b - 4 * a * c;
			if (d < 0) return false;
			double sq = Math.Sqrt(d);
			roots = ((-b + sq) / (2 * a), (-b - sq) / (2 * a));
			return true;
		}

		/// <summary>Point (x, y) turned by the angle (radians) about the origin.</summary>
		public static (double, double) Transform(double x, double y, double angle) {
			double c = Math.Cos(angle), s = Math.Sin(angle);
			return (x * c - y * s, x * s + y * c);
		}

		/// <summary>
		/// Area (signed: counter-clockwise positive) and centroid of the polygon given by n points
		/// in the plane.
		/// </summary>
		public static void xtyt(int n, double[] x, double[] y, out double area, out double xt, out double yt) {
			double a = 0, cx = 0, cy = 0;
			for (int i = 0; i < n; i++) {
				int j = (i + 1) % n;
				double cr = x[i] * y[j] - x[j] * y[i];
				a += cr;
				cx += (x[i] + x[j]) * cr;
				cy += (y[i] + y[j]) * cr;
			}
			a *= 0.5;
			if (Math.Abs(a) < 1e-300) {
				xt = x.Take(n).Average();
				yt = y.Take(n).Average();
			} else {
				xt = cx / (6 * a);
				yt = cy / (6 * a);
			}
			area = a;
		}

		/// <summary>
		/// Area and centroid of a planar polygon in space (n points): the polygon is cut into
		/// triangles from its first point; their areas weight their centroids.
		/// </summary>
		public static void teziste_pxtyt(int n, double[] x, double[] y, double[] z, out double area, out double xt, out double yt, out double zt) {
			double a = 0, sx = 0, sy = 0, sz = 0;
			for (int i = 1; i + 1 < n; i++) {
				double[] u = { x[i] - x[0], y[i] - y[0], z[i] - z[0] };
				double[] v = { x[i + 1] - x[0], y[i + 1] - y[0], z[i + 1] - z[0] };
				double[] c = { u[1] * v[2] - u[2] * v[1], u[2] * v[0] - u[0] * v[2], u[0] * v[1] - u[1] * v[0] };
				double t = 0.5 * CalcLenghtOfVector(c);
				a += t;
				sx += t * (x[0] + x[i] + x[i + 1]) / 3;
				sy += t * (y[0] + y[i] + y[i + 1]) / 3;
				sz += t * (z[0] + z[i] + z[i + 1]) / 3;
			}
			area = a;
			if (a < 1e-300) {
				xt = x.Take(n).Average();
				yt = y.Take(n).Average();
				zt = z.Take(n).Average();
			} else {
				xt = sx / a;
				yt = sy / a;
				zt = sz / a;
			}
		}

		/// <summary>Centroid of the polygon whose points (x, y, z) are listed.</summary>
		public static double[] teziste(List<double[]> points) {
			int n = points.Count;
			double[] x = new double[n], y = new double[n], z = new double[n];
			for (int i = 0; i < n; i++) {
				x[i] = points[i][0];
				y[i] = points[i].Length > 1 ? points[i][1] : 0;
				z[i] = points[i].Length > 2 ? points[i][2] : 0;
			}
			teziste_pxtyt(n, x, y, z, out _, out double xt, out double yt, out double zt);
			return new double[] { xt, yt, zt };
		}

		/// <summary>
		/// Whether the point lies on the element. nodeIds[0] and the first three coordinates are
		/// the point, the element's nodes follow. trMat turns global into local axes (its rows
		/// are the local axes). Mode 0: a line element of two nodes, local holds the relative
		/// position on it and dist the distance from it. Mode 3: a triangle or quadrilateral,
		/// local holds its natural coordinates and dist the distance from its plane. self is true
		/// when the point lies on an element edge or node.
		/// </summary>
		public static bool NodeIn(List<int> nodeIds, List<double> nodeCoord, int mode, double[] trMat, out double[] local, out double dist, out bool self) {
			const double tol = 1e-6;
			int dim = nodeCoord.Count / nodeIds.Count;
			int nn = nodeIds.Count - 1;
			double[] P(int k) {
				double[] p = new double[3];
				for (int d = 0; d < Math.Min(dim, 3); d++) p[d] = nodeCoord[k * dim + d];
				return p;
			}
			double[] origin = P(1);
			double[] L(int k) {
				double[] g = CreateVectorAB(origin, P(k));
				return trMat != null && trMat.Length == 9 ? MatrixXVector(trMat, g) : g;
			}
			double[] pt = L(0);
			local = null;
			dist = double.PositiveInfinity;
			self = false;
			if (mode == 0) {
				double[] e = L(2);
				double len = CalcLenghtOfVector(e);
				if (len < 1e-15) return false;
				double t = (pt[0] * e[0] + pt[1] * e[1] + pt[2] * e[2]) / (len * len);
				double[] foot = MultiplyVector(t, e);
				dist = CalcLenghtOfVector(CreateVectorAB(foot, pt));
				local = new double[] { t };
				self = Math.Abs(t) < tol || Math.Abs(t - 1) < tol;
				return t > -tol && t < 1 + tol;
			}
			double[][] c = new double[nn][];
			for (int k = 0; k < nn; k++) c[k] = L(k + 1);
			dist = pt[2];
			if (nn == 3) {
				double area = (c[1][0] - c[0][0]) * (c[2][1] - c[0][1]) - (c[2][0] - c[0][0]) * (c[1][1] - c[0][1]);
				if (Math.Abs(area) < 1e-300) return false;
				double l1 = ((c[1][0] - pt[0]) * (c[2][1] - pt[1]) - (c[2][0] - pt[0]) * (c[1][1] - pt[1])) / area;
				double l2 = ((c[2][0] - pt[0]) * (c[0][1] - pt[1]) - (c[0][0] - pt[0]) * (c[2][1] - pt[1])) / area;
				double l3 = 1 - l1 - l2;
				local = new double[] { l1, l2, l3 };
				self = Math.Abs(l1) < tol || Math.Abs(l2) < tol || Math.Abs(l3) < tol;
				return l1 > -tol && l2 > -tol && l3 > -tol;
			}
			if (nn == 4) {
				// Natural coordinates of the bilinear quadrilateral by Newton's method.
				double xi = 0, eta = 0;
				double[] sx = { -1, 1, 1, -1 }, sy = { -1, -1, 1, 1 };
				for (int it = 0; it < 50; it++) {
					double fx = -pt[0], fy = -pt[1], a11 = 0, a12 = 0, a21 = 0, a22 = 0;
					for (int k = 0; k < 4; k++) {
						double nk = 0.25 * (1 + sx[k] * xi) * (1 + sy[k] * eta);
						double dxi = 0.25 * sx[k] * (1 + sy[k] * eta), deta = 0.25 * sy[k] * (1 + sx[k] * xi);
						fx += nk * c[k][0];
						fy += nk * c[k][1];
						a11 += dxi * c[k][0]; a12 += deta * c[k][0];
						a21 += dxi * c[k][1]; a22 += deta * c[k][1];
					}
					double det = a11 * a22 - a12 * a21;
					if (Math.Abs(det) < 1e-300) return false;
					double dx = (a22 * fx - a12 * fy) / det, dy = (-a21 * fx + a11 * fy) / det;
					xi -= dx;
					eta -= dy;
					if (Math.Abs(dx) < 1e-12 && Math.Abs(dy) < 1e-12) break;
				}
				local = new double[] { xi, eta };
				self = Math.Abs(Math.Abs(xi) - 1) < tol || Math.Abs(Math.Abs(eta) - 1) < tol;
				return Math.Abs(xi) < 1 + tol && Math.Abs(eta) < 1 + tol;
			}
			return false;
		}

		public static double Sum(IEnumerable<double> values) => values.Sum();

		/// <summary>Item by item sums of the start and end values.</summary>
		public static (float[], float[]) Sum((float[], float[]) a, (float[], float[]) b) {
			float[] s = new float[a.Item1.Length], e = new float[a.Item2.Length];
			for (int i = 0; i < s.Length; i++) s[i] = a.Item1[i] + b.Item1[i];
			for (int i = 0; i < e.Length; i++) e[i] = a.Item2[i] + b.Item2[i];
			return (s, e);
		}
		#endregion

		#region interpolation
		/// <summary>a + (b - a)·coef.</summary>
		public static double CalcLinearInterpolation(double a, double b, double coef) {
			return a + (b - a) * coef;
		}

		public static double[] CalcLinearInterpolation(double[] a, double[] b, double coef) {
			double[] r = new double[a.Length];
			for (int i = 0; i < a.Length; i++) r[i] = a[i] + (b[i] - a[i]) * coef;
			return r;
		}

		/// <summary>Point on the line through two (x, y) points at the given x.</summary>
		public static (double, double) CalcLinearInterpolation((double, double) p1, (double, double) p2, double x) {
			if (p2.Item1 == p1.Item1) return (x, p1.Item2);
			return (x, p1.Item2 + (p2.Item2 - p1.Item2) * (x - p1.Item1) / (p2.Item1 - p1.Item1));
		}

		/// <summary>start + (end - start)·coef.</summary>
		public static double LinearInterpolation(double start, double end, double coef) {
			return start + (end - start) * coef;
		}

		/// <summary>Value at x on the line through (x1, start) and (x2, end).</summary>
		public static double LinearInterpolation(double start, double end, double x1, double x2, double x) {
			if (x2 == x1) return start;
			return start + (end - start) * (x - x1) / (x2 - x1);
		}

		/// <summary>Value at the relative position coef between start and end, measured from origin.</summary>
		public static double LinearInterpolation(double start, double end, double origin, double coef) {
			return origin + start + (end - start) * coef;
		}

		/// <summary>Relative position (0 at start, 1 at end) of value between start and end.</summary>
		public static double LinearInterpolationRelativ(double start, double end, double value) {
			if (end == start) return 0;
			return (value - start) / (end - start);
		}

		/// <summary>
		/// Stiffness at the relative position x between two sections, with the section area and
		/// the modulus of elasticity interpolated linearly and the bending stiffness following
		/// the area squared (as for a section scaled evenly).
		/// </summary>
		public static double InterpolationStiffness(double A1, double A2, double EI1, double EI2, double E1, double E2, double length, double x) {
			double t = length == 0 ? 0 : x / length;
			double A = LinearInterpolation(A1, A2, t);
			double E = LinearInterpolation(E1, E2, t);
			if (A1 <= 0 || A2 <= 0 || E1 <= 0 || E2 <= 0) return LinearInterpolation(EI1, EI2, t);
			double i1 = EI1 / E1 / (A1 * A1), i2 = EI2 / E2 / (A2 * A2);
			return E * A * A * LinearInterpolation(i1, i2, t);
		}

		/// <summary>
		/// Average of the tabulated values over the range from x1 to x2 (the integral of the
		/// piecewise linear function divided by the range); at a single point the value there.
		/// </summary>
		public static double CalcAverage(double[] xs, double[] values, double x1, double x2) {
			if (xs.Length == 0) return double.NaN;
			double At(double x) {
				if (x <= xs[0]) return values[0];
				for (int i = 1; i < xs.Length; i++)
					if (x <= xs[i]) return LinearInterpolation(values[i - 1], values[i], xs[i - 1], xs[i], x);
				return values[xs.Length - 1];
			}
			double a = Math.Min(x1, x2), b = Math.Max(x1, x2);
			if (b - a < 1e-15) return At(a);
			List<double> pts = new List<double> { a };
			pts.AddRange(xs.Where(x => x > a && x < b));
			pts.Add(b);
			double s = 0;
			for (int i = 1; i < pts.Count; i++) s += 0.5 * (At(pts[i - 1]) + At(pts[i])) * (pts[i] - pts[i - 1]);
			return s / (b - a);
		}

		/// <summary>
		/// Values of a table (values at positions, in any order) at the wanted positions, as
		/// (value, position). With steps the value of the table point before the position is
		/// taken instead of the linear interpolation. Positions outside the table take the end
		/// values.
		/// </summary>
		public static List<(double, double)> NajdiHodnoty(List<double> values, List<double> positions, List<double> wanted, bool steps = false) {
			var table = positions.Select((p, i) => (p, v: values[i])).OrderBy(x => x.p).ToList();
			List<(double, double)> r = new List<(double, double)>(wanted.Count);
			foreach (double w in wanted) r.Add((ValueAt(table, w, steps), w));
			return r;
		}

		static double ValueAt(List<(double p, double v)> table, double w, bool steps) {
			if (table.Count == 0) return double.NaN;
			if (w <= table[0].p) return table[0].v;
			for (int i = 1; i < table.Count; i++) {
				if (w <= table[i].p) {
					if (steps) return w == table[i].p ? table[i].v : table[i - 1].v;
					return LinearInterpolation(table[i - 1].v, table[i].v, table[i - 1].p, table[i].p, w);
				}
			}
			return table[table.Count - 1].v;
		}

		/// <summary>
		/// Break points of a table between the two ends of range, as (value, position): the first
		/// end, every table point strictly inside, the second end — in the direction from the
		/// first end to the second.
		/// </summary>
		public static List<(double, double)> FindValues(List<double> values, List<double> positions, List<double> range, bool steps) {
			var table = positions.Select((p, i) => (p, v: values[i])).OrderBy(x => x.p).ToList();
			double a = range[0], b = range[range.Count - 1];
			List<(double, double)> r = new List<(double, double)> { (ValueAt(table, a, steps), a) };
			var inner = table.Where(x => x.p > Math.Min(a, b) && x.p < Math.Max(a, b)).Select(x => x.p);
			foreach (double p in a <= b ? inner : inner.Reverse()) r.Add((ValueAt(table, p, steps), p));
			r.Add((ValueAt(table, b, steps), b));
			return r;
		}

		/// <summary>
		/// Index of the value nearest to x in the ascending list; with inRange -1 when x lies
		/// outside the list.
		/// </summary>
		public static int FindClosestIndex(IList<double> list, double x, bool inRange) {
			if (list == null || list.Count == 0) return -1;
			if (inRange && (x < list[0] - 1e-12 || x > list[list.Count - 1] + 1e-12)) return -1;
			int best = 0;
			for (int i = 1; i < list.Count; i++)
				if (Math.Abs(list[i] - x) < Math.Abs(list[best] - x)) best = i;
			return best;
		}
		#endregion

		#region copies and comparisons
		public static double[] CopyArray(double[] a) {
			return a == null ? null : (double[])a.Clone();
		}

		public static int[] CopyArray(int[] a) {
			return a == null ? null : (int[])a.Clone();
		}

		/// <summary>Items from index "from" to index "to", both included.</summary>
		public static double[] CopyArray(double[] a, int from, int to) {
			double[] r = new double[to - from + 1];
			Array.Copy(a, from, r, 0, r.Length);
			return r;
		}

		/// <summary>Equal up to round-off (relative 1e-12).</summary>
		public static bool CompareTwoValues(double a, double b) {
			return Math.Abs(a - b) <= 1e-12 * Math.Max(1.0, Math.Max(Math.Abs(a), Math.Abs(b)));
		}

		/// <summary>The larger top and the larger bottom of two partial deactivations.</summary>
		public static (double top, double bottom)? SumMax((double top, double bottom)? a, (double top, double bottom)? b) {
			if (a == null) return b;
			if (b == null) return a;
			return (Math.Max(a.Value.top, b.Value.top), Math.Max(a.Value.bottom, b.Value.bottom));
		}

		/// <summary>Value of the object's property (or field) of that name; null when it has none.</summary>
		public static object GetObjectValueDyName(object o, string name) {
			if (o == null) return null;
			System.Reflection.PropertyInfo p = o.GetType().GetProperty(name);
			if (p != null) return p.GetValue(o, null);
			System.Reflection.FieldInfo f = o.GetType().GetField(name);
			return f?.GetValue(o);
		}

		public static List<T> CopyList<T>(List<T> list) {
			return list == null ? null : new List<T>(list);
		}

		public static bool CompareTwoArrays(byte[] a, byte[] b) {
			if (ReferenceEquals(a, b)) return true;
			if (a == null || b == null || a.Length != b.Length) return false;
			for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
			return true;
		}

		/// <summary>Arrays of the same length whose items differ by tolerance at most.</summary>
		public static bool CompareTwoArrays(double[] a, double[] b, double tolerance) {
			if (ReferenceEquals(a, b)) return true;
			if (a == null || b == null || a.Length != b.Length) return false;
			for (int i = 0; i < a.Length; i++)
				if (!(Math.Abs(a[i] - b[i]) <= tolerance || a[i].Equals(b[i]))) return false;
			return true;
		}

		public static bool CompareTwoLists<T>(List<T> a, List<T> b) {
			if (ReferenceEquals(a, b)) return true;
			if (a == null || b == null || a.Count != b.Count) return false;
			EqualityComparer<T> c = EqualityComparer<T>.Default;
			for (int i = 0; i < a.Count; i++) if (!c.Equals(a[i], b[i])) return false;
			return true;
		}

		/// <summary>Hash of the items in order (seed, then hash·factor + item).</summary>
		public static int CombineHashes<T>(IEnumerable<T> items, int seed = 17, int factor = 31) {
			unchecked {
				int h = seed;
				if (items != null)
					foreach (T i in items) h = h * factor + (i == null ? 0 : i.GetHashCode());
				return h;
			}
		}

		public static int CombineHashes(int hash1, int hash2, int factor = 31) {
			unchecked {
				return hash1 * factor + hash2;
			}
		}

		public static object[] ConvertToObjectArray<T>(IEnumerable<T> items) {
			return items == null ? null : items.Select(x => (object)x).ToArray();
		}

		/// <summary>The items joined by the separator ("1, 2, 3" by default).</summary>
		public static string ConvertToString<T>(IEnumerable<T> items, string separator = ", ") {
			return items == null ? string.Empty : string.Join(separator, items.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture)));
		}

		public static string Base64Decode(string base64) {
			return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
		}

		/// <summary>The text without accents (č → c, ř → r ...).</summary>
		public static string RemoveDiacritics(string text) {
			string d = text.Normalize(NormalizationForm.FormD);
			StringBuilder sb = new StringBuilder(d.Length);
			foreach (char ch in d)
				if (CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark) sb.Append(ch);
			return sb.ToString().Normalize(NormalizationForm.FormC);
		}
		#endregion

		#region binary data
		public static int ConvertByteToInt(byte[] data, int start) => BitConverter.ToInt32(data, start);

		public static double ConvertByteToDouble(byte[] data, int start) => BitConverter.ToDouble(data, start);

		public static int[] ConvertByteToArrayInt(byte[] data) {
			int[] r = new int[data.Length / 4];
			Buffer.BlockCopy(data, 0, r, 0, r.Length * 4);
			return r;
		}

		public static double[] ConvertByteToArrayDouble(byte[] data) {
			double[] r = new double[data.Length / 8];
			Buffer.BlockCopy(data, 0, r, 0, r.Length * 8);
			return r;
		}

		public static float[] ConvertByteToArrayFloat(byte[] data) {
			float[] r = new float[data.Length / 4];
			Buffer.BlockCopy(data, 0, r, 0, r.Length * 4);
			return r;
		}

		/// <summary>Table of 4-byte values: item i (from 1) → its value.</summary>
		public static Dictionary<int, int> ConvertByteToDictionaryInt(byte[] data) {
			int[] a = ConvertByteToArrayInt(data);
			Dictionary<int, int> r = new Dictionary<int, int>(a.Length);
			for (int i = 0; i < a.Length; i++) r.Add(i + 1, a[i]);
			return r;
		}

		/// <summary>Table of pairs of 4-byte values: first value → second value.</summary>
		public static Dictionary<int, int> ConvertByteToDictionaryIntInt(byte[] data) {
			int[] a = ConvertByteToArrayInt(data);
			Dictionary<int, int> r = new Dictionary<int, int>(a.Length / 2);
			for (int i = 0; i + 1 < a.Length; i += 2) r[a[i]] = a[i + 1];
			return r;
		}

		/// <summary>
		/// Text table of lines "key value" (whitespace separated, one pair a line) read into a
		/// dictionary; lines that are no pair of whole numbers are skipped.
		/// </summary>
		public static Dictionary<int, int> ConvertByteCharToDictionaryInt(byte[] data) {
			Dictionary<int, int> r = new Dictionary<int, int>();
			foreach (string line in Encoding.ASCII.GetString(data).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) {
				string[] p = line.Split(new[] { ' ', '\t', ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length >= 2 && int.TryParse(p[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int k) && int.TryParse(p[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int v))
					r[k] = v;
			}
			return r;
		}

		/// <summary>All bytes of the file, opened with the given sharing (the solver may hold it).</summary>
		public static byte[] ReadBinaryFile(string path, FileShare share, long? length = null) {
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, share)) {
				long n = length.HasValue ? Math.Min(length.Value, fs.Length) : fs.Length;
				byte[] b = new byte[n];
				int read = 0;
				while (read < n) {
					int k = fs.Read(b, read, (int)Math.Min(int.MaxValue, n - read));
					if (k <= 0) break;
					read += k;
				}
				return b;
			}
		}

		public static void Write(BinaryWriter bw, int[] a) { foreach (int x in a) bw.Write(x); }
		public static void Write(BinaryWriter bw, long[] a) { foreach (long x in a) bw.Write(x); }
		public static void Write(BinaryWriter bw, double[] a) { foreach (double x in a) bw.Write(x); }
		public static void Write(BinaryWriter bw, float[] a) { foreach (float x in a) bw.Write(x); }
		public static void Write(BinaryWriter bw, List<int> a) { foreach (int x in a) bw.Write(x); }
		public static void Write(BinaryWriter bw, List<double> a) { foreach (double x in a) bw.Write(x); }

		/// <summary>The items of the list from index start on.</summary>
		public static void Write(BinaryWriter bw, List<int> a, int start) {
			for (int i = start; i < a.Count; i++) bw.Write(a[i]);
		}

		/// <summary>Fills the array with values read one after another.</summary>
		public static void Read(BinaryReader br, double[] a) { for (int i = 0; i < a.Length; i++) a[i] = br.ReadDouble(); }
		public static void Read(BinaryReader br, int[] a) { for (int i = 0; i < a.Length; i++) a[i] = br.ReadInt32(); }

		/// <summary>Writes the values at the position and goes back to where the writer was.</summary>
		public static void WriteToPos(BinaryWriter bw, long position, int value) {
			long back = bw.BaseStream.Position;
			bw.BaseStream.Position = position;
			bw.Write(value);
			bw.BaseStream.Position = back;
		}

		public static void WriteToPos(BinaryWriter bw, long position, int[] values) {
			long back = bw.BaseStream.Position;
			bw.BaseStream.Position = position;
			Write(bw, values);
			bw.BaseStream.Position = back;
		}

		public static void WriteToPos(BinaryWriter bw, long position, long[] values) {
			long back = bw.BaseStream.Position;
			bw.BaseStream.Position = position;
			Write(bw, values);
			bw.BaseStream.Position = back;
		}
		#endregion

		#region files
		/// <summary>
		/// The line of a solver's .PRO file (lines "KEY = value") that starts with the key; false
		/// when the file or the key is not there.
		/// </summary>
		public static bool TryGetProLine(string path, string key, out string line) {
			line = null;
			if (!File.Exists(path)) return false;
			foreach (string l in File.ReadLines(path)) {
				string t = l.Trim();
				if (!t.StartsWith(key, StringComparison.OrdinalIgnoreCase)) continue;
				string rest = t.Substring(key.Length).TrimStart();
				if (rest.Length > 0 && rest[0] != '=') continue;
				line = t;
				return true;
			}
			return false;
		}

		/// <summary>The value of a .PRO line: the text after "=".</summary>
		public static bool TryGetProValue(string line, out string value) {
			value = null;
			if (line == null) return false;
			int i = line.IndexOf('=');
			if (i < 0) return false;
			value = line.Substring(i + 1).Trim();
			return value.Length > 0;
		}

		/// <summary>The digits of a value such as "OST12" or "LX0005" ("12", "0005").</summary>
		public static bool TryGetProValueIntegerNumericPart(string value, out string number) {
			number = null;
			if (value == null) return false;
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(value, @"\d+");
			if (!m.Success) return false;
			number = m.Value;
			return true;
		}

		/// <summary>The text before the first "[" ("OST3[1,2]" gives "OST3").</summary>
		public static string RemoveAllBehindLeftRectangularBracket(string value) {
			int i = value.IndexOf('[');
			return (i < 0 ? value : value.Substring(0, i)).Trim();
		}

		/// <summary>
		/// Moves the files name.EXT (EXT from exts) that exist in fromFolder into toFolder as
		/// name.EXT+num; existing files there are replaced.
		/// </summary>
		public static void MoveFiles(List<string> exts, string name, string fromFolder, string toFolder, string num) {
			Directory.CreateDirectory(toFolder);
			foreach (string ext in exts) {
				string src = Path.Combine(fromFolder, name + "." + ext);
				if (!File.Exists(src)) continue;
				string dst = Path.Combine(toFolder, name + "." + ext + num);
				if (File.Exists(dst)) File.Delete(dst);
				File.Move(src, dst);
			}
		}

		/// <summary>Copies the file into the folder (overwriting when asked).</summary>
		public static void CopyFiles(string file, bool overwrite, string toFolder) {
			Directory.CreateDirectory(toFolder);
			File.Copy(file, Path.Combine(toFolder, Path.GetFileName(file)), overwrite);
		}
		#endregion

		#region machine
		public static bool OsInfo(out string info) {
			info = System.Runtime.InteropServices.RuntimeInformation.OSDescription + " (" + System.Runtime.InteropServices.RuntimeInformation.OSArchitecture + "), " + System.Runtime.InteropServices.RuntimeInformation.FrameworkDescription;
			return true;
		}

		public static bool CpuInfo(out string info) {
			info = Environment.ProcessorCount + " logical processors, " + System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture;
			try {
				if (File.Exists("/proc/cpuinfo")) {
					string model = File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("model name"));
					if (model != null) info = model.Substring(model.IndexOf(':') + 1).Trim() + ", " + info;
				} else {
					string id = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
					if (!string.IsNullOrEmpty(id)) info = id + ", " + info;
				}
			} catch (IOException) { }
			return true;
		}

		/// <summary>Total and available memory of the machine in bytes; false where it cannot be read.</summary>
		public static bool TryGetMemory(out long total, out long available) {
			total = available = 0;
			try {
				if (File.Exists("/proc/meminfo")) {
					foreach (string l in File.ReadLines("/proc/meminfo")) {
						string[] p = l.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
						if (p.Length < 2) continue;
						if (p[0] == "MemTotal") total = long.Parse(p[1], CultureInfo.InvariantCulture) * 1024;
						if (p[0] == "MemAvailable") available = long.Parse(p[1], CultureInfo.InvariantCulture) * 1024;
					}
					return total > 0;
				}
				MEMORYSTATUSEX m = new MEMORYSTATUSEX { dwLength = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(MEMORYSTATUSEX)) };
				if (!GlobalMemoryStatusEx(ref m)) return false;
				total = (long)m.ullTotalPhys;
				available = (long)m.ullAvailPhys;
				return true;
			} catch (Exception) {
				return false;
			}
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		struct MEMORYSTATUSEX {
			public uint dwLength, dwMemoryLoad;
			public ulong ullTotalPhys, ullAvailPhys, ullTotalPageFile, ullAvailPageFile, ullTotalVirtual, ullAvailVirtual, ullAvailExtendedVirtual;
		}

		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
		static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX buffer);

		public static bool RamInfo(out string info) {
			info = string.Empty;
			if (!TryGetMemory(out long total, out long available)) return false;
			info = "total " + Size.SizeWithSuffix(total, 1) + ", available " + Size.SizeWithSuffix(available, 1);
			return true;
		}

		public static class Size {
			static readonly string[] suffixes = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };

			/// <summary>The size with its unit, e.g. 1536 → "1.5 KB".</summary>
			public static string SizeWithSuffix(long value, int decimals = 1) {
				if (value < 0) return "-" + SizeWithSuffix(-value, decimals);
				int mag = 0;
				decimal v = value;
				while (v >= 1024 && mag < suffixes.Length - 1) {
					v /= 1024;
					mag++;
				}
				return v.ToString("N" + decimals, CultureInfo.InvariantCulture) + " " + suffixes[mag];
			}
		}
		#endregion

		/// <summary>Array helpers that the manager calls through "using static".</summary>
		public static class Mathematical {
			public static double[] AbsArray(double[] a) => a.Select(Math.Abs).ToArray();

			/// <summary>The vector scaled so that its largest absolute item is one.</summary>
			public static double[] NormVectorToOne(double[] v) {
				double m = v.Length == 0 ? 0 : v.Max(x => Math.Abs(x));
				return m == 0 ? (double[])v.Clone() : v.Select(x => x / m).ToArray();
			}
		}
	}
}
