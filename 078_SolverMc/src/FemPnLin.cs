using System;
using System.Runtime.InteropServices;

namespace SolverMc {
	/// <summary>
	/// The native library of nonlinear materials and laminates (FemPnLin64.dll): sizes of the
	/// state values the solver keeps per material, fitting of creep chains and the laminate
	/// stiffness and unit stresses. LoadFunctions tells where the library lies; each call
	/// binds its export when it is first used.
	/// </summary>
	public static class FemPnLin {
		const string LibName = "FemPnLin64.dll";
		static IntPtr lib;
		static readonly object gate = new object();

		public static void LoadFunctions(string programFolder) {
			NativeLib.AddSearchPath(programFolder);
		}

		static T Export<T>(string name) where T : class {
			lock (gate) {
				if (lib == IntPtr.Zero) lib = NativeLib.Load(LibName);
				if (lib == IntPtr.Zero) throw new DllNotFoundException("Unable to load " + LibName + ".");
			}
			IntPtr p = NativeLib.GetExport(lib, name);
			if (p == IntPtr.Zero) throw new EntryPointNotFoundException("Unable to load " + name + " in " + LibName + ".");
			return Marshal.GetDelegateForFunctionPointer(p, typeof(T)) as T;
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		delegate int NumberStateValueF(string materialCode, string viscosityCode, int[] int5, int elType);

		/// <summary>Number of state values the solver keeps per integration point of the material.</summary>
		public static int NumberStateValue(string materialCode, string viscosityCode, int[] int5, int elType) {
			return Export<NumberStateValueF>("NumberStateValue")(materialCode, viscosityCode ?? string.Empty, int5, elType);
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		delegate int FittingIsoViscoElasticF(string materialType, int grafType, int chainElements, int n, double[] x, double[] y, int persistence, double[] result);

		/// <summary>
		/// Fits a chain of chainElements viscous elements to the creep diagram (x in days, y);
		/// result holds the chainElements viscosities followed by as many moduli.
		/// </summary>
		public static void FittingIsoViscoElastic(string materialType, int grafType, int chainElements, int n, double[] x, double[] y, bool persistence, out double[] result) {
			result = new double[2 * chainElements];
			int err = Export<FittingIsoViscoElasticF>("FittingIsoViscoElastic")(materialType, grafType, chainElements, n, x, y, persistence ? 1 : 0, result);
			if (err != 0) throw new Exception("Fitting of the viscoelastic chain failed (" + err + ").");
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int LaminateCTotalOrtoF(int calc, int kind, double length, int layers, double[] thickness, double[] z, double[] cl, double[] ct, double[] angles, int elemId, double[] c, double[] wlt);

		/// <summary>Stiffness matrix (8×8, row by row) of an orthotropic laminate; wlt its weight per layer.</summary>
		public static double[] Laminate_C_total_orto(int calc, int kind, double length, int layers, double[] thickness, double[] z, double[] cl, double[] ct, double[] angles, int elemId, out double[] wlt) {
			double[] c = new double[64];
			wlt = new double[Math.Max(layers, 1)];
			int err = Export<LaminateCTotalOrtoF>("Laminate_C_total_orto")(calc, kind, length, layers, thickness, z, cl, ct, angles, elemId, c, wlt);
			if (err != 0) throw new Exception("Laminate stiffness failed (" + err + ").");
			return c;
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int LaminateSigmaUnitIPF(int elem, int layers, int points, int[] quadrature, int[] pointsPerLayer, double[] thickness, double[] z, double[] cl, double[] ct, double[] c, double[] angles, int calc, int elemId, double[] pointsOut, double[] sigma);

		/// <summary>Unit stresses of the laminate at its integration points (8 per point); false when the library reports an error.</summary>
		public static bool LaminateSigmaUnit_IP(int elem, int layers, int points, int[] quadrature, int[] pointsPerLayer, double[] thickness, double[] z, double[] cl, double[] ct, double[] c, double[] angles, int calc, int elemId, out double[] pointsOut, out double[] sigma) {
			pointsOut = new double[points];
			sigma = new double[8 * 8 * Math.Max(points, 1)];
			return Export<LaminateSigmaUnitIPF>("LaminateSigmaUnit_IP")(elem, layers, points, quadrature, pointsPerLayer, thickness, z, cl, ct, c, angles, calc, elemId, pointsOut, sigma) == 0;
		}
	}
}
