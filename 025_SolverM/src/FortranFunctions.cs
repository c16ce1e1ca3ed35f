using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Serilog;
using SolverMc;

namespace SolverM
{
    /// <summary>
    /// The solver's numeric helpers. Member transformation matrices (TransB) and the memory
    /// estimate of the sparse direct solver are computed here; the pushover load generator lives
    /// in the native library FOR64 (loaded from the program folder when it is there).
    /// </summary>
    public static class FortranFunctions
    {
        public const string LibraryName = "FOR64.dll";
        static IntPtr library = IntPtr.Zero;

        /// <summary>How the local y/z axes of a member are fixed around its x axis.</summary>
        public enum e_rotation_def
        {
            /// <summary>Default axes turned by the angle about x.</summary>
            Angle,
            /// <summary>Local y points to the given point (direction).</summary>
            Y_by_point,
            /// <summary>Local z points to the given point (direction).</summary>
            Z_by_point,
        }

        /// <summary>
        /// Finds the native library in the program folder. A missing library is logged; only the
        /// pushover load generator needs it.
        /// </summary>
        public static bool LoadFortranFunctions(string programFolder, bool throwIfMissing)
        {
            NativeLib.AddSearchPath(programFolder);
            if (library == IntPtr.Zero)
                library = NativeLib.Load(LibraryName);
            if (library == IntPtr.Zero)
            {
                string msg = "Native library " + LibraryName + " was not found in " + programFolder + "; pushover loads cannot be generated.";
                if (throwIfMissing) throw new DllNotFoundException(msg);
                Log.Debug(msg);
                return false;
            }
            return true;
        }

        /// <summary>Which local axis the direction of an "axis to point" rotation names.</summary>
        public static e_rotation_def axis_rotation(VelkaData.direction direction)
        {
            switch (direction)
            {
                case VelkaData.direction.z:
                case VelkaData.direction.phi_z:
                    return e_rotation_def.Z_by_point;
                default:
                    return e_rotation_def.Y_by_point;
            }
        }

        static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
        static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        static double Norm(double[] a) => Math.Sqrt(Dot(a, a));
        static double[] Unit(double[] a) { double n = Norm(a); return n == 0 ? new double[3] : new[] { a[0] / n, a[1] / n, a[2] / n }; }

        /// <summary>
        /// The transformation matrix of a member (rows: local x, y, z in global coordinates,
        /// row-major 3x3) and its length. x runs along <paramref name="vector"/> (or from a to b).
        /// With a point (or xz direction) the y or z axis is turned towards it
        /// (<see cref="e_rotation_def"/>); otherwise y is horizontal (global Z × x; global Y for a
        /// vertical member) and the axes are turned by <paramref name="angle"/> degrees about x.
        /// </summary>
        public static (double[] T, double L) TransB(double[] vector, double[] a = null, double[] b = null,
            VelkaData.coordinete_system coordinete_system = VelkaData.coordinete_system.Global, double angle = 0,
            double[] point = null, double? L = null,
            VelkaData.coordinete_system coordinete_system_angle = VelkaData.coordinete_system.Global,
            e_rotation_def rotation_def = e_rotation_def.Angle, double[] xz = null)
        {
            double[] v = vector;
            if (v == null && a != null && b != null)
                v = new[] { b[0] - a[0], b[1] - a[1], b[2] - a[2] };
            if (v == null || v.Length < 3)
                throw new ArgumentException("TransB needs the member's direction vector.");
            double length = L ?? Norm(v);
            double[] x = Unit(v);
            double[] y, z;
            double[] dir = point ?? xz;
            if (dir != null && rotation_def != e_rotation_def.Angle && Norm(Cross(x, dir)) > 1e-12 * Math.Max(1, Norm(dir)))
            {
                double d = Dot(dir, x);
                double[] perp = Unit(new[] { dir[0] - d * x[0], dir[1] - d * x[1], dir[2] - d * x[2] });
                if (rotation_def == e_rotation_def.Z_by_point || xz != null && point == null && rotation_def == e_rotation_def.Z_by_point)
                {
                    z = perp;
                    y = Cross(z, x);
                }
                else
                {
                    y = perp;
                    z = Cross(x, y);
                }
            }
            else
            {
                double[] gz = { 0, 0, 1 };
                double[] c = Cross(gz, x);
                y = Norm(c) < 1e-9 ? new double[] { 0, 1, 0 } : Unit(c);
                z = Cross(x, y);
                double phi = double.IsNaN(angle) ? 0 : angle * Math.PI / 180;
                if (phi != 0)
                {
                    double cs = Math.Cos(phi), sn = Math.Sin(phi);
                    double[] y2 = { cs * y[0] + sn * z[0], cs * y[1] + sn * z[1], cs * y[2] + sn * z[2] };
                    double[] z2 = { -sn * y[0] + cs * z[0], -sn * y[1] + cs * z[1], -sn * y[2] + cs * z[2] };
                    y = y2; z = z2;
                }
            }
            return (new[] { x[0], x[1], x[2], y[0], y[1], y[2], z[0], z[1], z[2] }, length);
        }

        /// <summary>
        /// The settings of the sparse direct solver's symbolic phase: core count, symmetry and
        /// the CSR pattern of the system matrix (1-based when base is 1).
        /// </summary>
        public struct MKL
        {
            public int cores;
            public bool sym;
            public int[] ia;
            public int[] ja;
            public int n;
            public int indexBase;

            public MKL(bool sym)
            {
                cores = 0;
                this.sym = sym;
                ia = null;
                ja = null;
                n = 0;
                indexBase = 1;
            }

            public static void SetCoreNum(ref MKL mkl, int cores) => mkl.cores = cores;
            public static void SetSym(ref MKL mkl, bool useSym) => mkl.sym = useSym;
            public static bool GetSym(ref MKL mkl) => mkl.sym;

            public static void SetIndexes(ref MKL mkl, int[] ia, int[] ja, int n, int indexBase)
            {
                mkl.ia = ia;
                mkl.ja = ja;
                mkl.n = n;
                mkl.indexBase = indexBase;
            }
        }

        /// <summary>
        /// Bytes the direct solver needs for the factor of the pattern set in mkl. The factor's
        /// fill-in is estimated from the pattern's bandwidth profile (skyline of the lower
        /// triangle), 8 bytes per value plus 4 per index; 0 when no pattern was set.
        /// </summary>
        public static long GetPardisoSize(ref MKL mkl)
        {
            if (mkl.ia == null || mkl.n <= 0)
                return 0;
            int b = mkl.indexBase;
            long profile = 0;
            for (int row = 0; row < mkl.n; row++)
            {
                int from = mkl.ia[row] - b, to = mkl.ia[row + 1] - b;
                int minCol = row;
                if (mkl.ja != null)
                    for (int k = from; k < to && k < mkl.ja.Length; k++)
                        minCol = Math.Min(minCol, mkl.ja[k] - b);
                profile += row - minCol + 1;
            }
            long nnz = mkl.ia[mkl.n] - b;
            long factor = Math.Max(profile, nnz);
            if (!mkl.sym) factor *= 2;
            return factor * 12;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        delegate int PushoverCreateLxFn(string path, int nDigits, string lx, int analysisId, int direction, int distribution, int controlNode);

        /// <summary>
        /// Writes the pushover load file (path + "." + lx) from the modal shape of the analysis;
        /// done by the native library. False with nerr -1 when the library is not loaded.
        /// </summary>
        public static bool Pushover_CreateLX(string path, int nDigits, string lx, int analysisId, int direction, int distributionLoad, int controlNode, out int nerr)
        {
            IntPtr fn = NativeLib.GetExport(library, "Pushover_CreateLX");
            if (fn == IntPtr.Zero)
            {
                nerr = -1;
                return false;
            }
            var call = Marshal.GetDelegateForFunctionPointer<PushoverCreateLxFn>(fn);
            nerr = call(path, nDigits, lx, analysisId, direction, distributionLoad, controlNode);
            return nerr == 0;
        }
    }
}
