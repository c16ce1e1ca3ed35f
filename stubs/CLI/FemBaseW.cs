// Stand-in for the C++/CLI wrapper classes of the native FEM core (CFemBaseNetW, CFemBaseResW,
// CMinCurvatureW, Const, ElemInPoly, DispModel) that SolverMc.FemBase reads results through.
// The native core and its result database cannot be had here. This plain stand-in keeps the
// calling code running: it opens the model by name, keeps the requests it is given (selection,
// group, magnitude, sections, combination rule) and answers them from an empty result database,
// so every read gives no values. Only the members that SolverMc calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace CLI {
	public static class Const {
		public static class Group {
			public const byte deformace = 0;
			public const byte vnitrni_sily = 1;
			public const byte kontaktni_napeti = 2;
		}
		public static byte FBW_1D() => 1;
		public static byte FBW_2D() => 2;
		public static byte FBW_PLANE_XY() => 0;
	}

	public enum DispModel : ushort {
		eigen_shape = 1
	}

	public struct FbwPoint {
		public double x;
		public double y;
	}

	public class FbwElemPart {
		public double projArea;
		public FbwPoint projCenter;
	}

	/// <summary>One finite element met by a polygon projection, with the parts the polygon covers.</summary>
	public class ElemInPoly {
		public uint iElem;
		public FbwElemPart elem = new FbwElemPart();
		public List<FbwElemPart> elemPart = new List<FbwElemPart>();
	}

	/// <summary>Unmanaged blocks handed out to the caller, freed with their owner.</summary>
	public abstract class NativeOwner : IDisposable {
		readonly List<IntPtr> blocks = new List<IntPtr>();
		protected unsafe void* Alloc(int bytes) {
			IntPtr p = Marshal.AllocHGlobal(Math.Max(bytes, 16));
			byte* b = (byte*)p;
			for (int i = 0; i < Math.Max(bytes, 16); i++) b[i] = 0;
			blocks.Add(p);
			return (void*)p;
		}
		public void Dispose() {
			foreach (IntPtr p in blocks) Marshal.FreeHGlobal(p);
			blocks.Clear();
		}
	}

	/// <summary>The mesh and result files of one model (path without extension).</summary>
	public class CFemBaseNetW : NativeOwner {
		public string ModelPath { get; }
		public byte Plane { get; }
		readonly GCHandle self;

		public CFemBaseNetW(string modelPath, byte plane) {
			ModelPath = modelPath;
			Plane = plane;
			self = GCHandle.Alloc(this);
		}

		public IntPtr GetPointer() => GCHandle.ToIntPtr(self);

		internal static CFemBaseNetW FromPointer(IntPtr p) => (CFemBaseNetW)GCHandle.FromIntPtr(p).Target;

		/// <summary>Sums the result files of several analyses into modelPath + outExt. With no results there is nothing to sum.</summary>
		public static unsafe void SumFiles(string modelPath, string outExt, uint noFiles, byte* types, uint* ids, double* coefs) {
		}

		/// <summary>
		/// Writes the strain file of an analysis from the strains of the analyses given (with
		/// their coefficients and the element groups' coefficients). With an empty result
		/// database there are no element strains: the file holds its header and no entries.
		/// </summary>
		public static void MakeStrain(string modelPath, string outExt, byte[] types, uint[] ids, double[] coefs, byte type, uint id, System.Collections.Generic.List<(byte dim, double coef, uint[] ids)> groups, float coefDefault) {
			using (BinaryWriter bw = new BinaryWriter(File.Create(modelPath + outExt))) {
				bw.Write(type);
				bw.Write(id);
				bw.Write(0u);
			}
		}

		/// <summary>Makes the combination (OST) file of one analysis.</summary>
		public unsafe void MakeOST(uint noFiles, byte* types, uint* ids, double* coefs) {
		}
	}

	public class CFemBaseResW : NativeOwner {
		readonly CFemBaseNetW net;
		bool maxCombi;
		byte group, coord, magnitude;
		bool sum;
		uint nextSection = 1;

		public CFemBaseResW(IntPtr femBaseNet, bool readOnly) {
			net = CFemBaseNetW.FromPointer(femBaseNet);
		}

		public uint GetNoResultComponents(byte type, uint id) => 0;
		public unsafe void SetCombiRule(uint rule, uint noItems, byte* types, uint* ids, double* coefs, byte* ops, uint* steps) { }
		/// <summary>Returns true when the requested results are not in the database (as the native call does).</summary>
		public bool SetRequestedResults(byte type, uint id, uint step = 0) => false;
		public void SetMaxCombi(bool on) { maxCombi = on; }
		public void SetSelectionAllNode(bool on) { }
		public void SetSelectionAllMacro(byte dim, bool on) { }
		public void SetSelectionSingleMacro(byte dim, uint id, bool on) { }
		public void SetLocation(byte dim, byte location) { }
		public void SetActGroup(byte dim, byte group, byte coord = 0, bool sum = false) { this.group = group; this.coord = coord; this.sum = sum; }
		public void SetActMagnitude(byte dim, byte magnitude) { this.magnitude = magnitude; }

		/// <summary>Values of the active magnitude: one leading float, then noVals values.</summary>
		public unsafe float* GetResult(byte dim, uint* ca, uint* vDim, uint* noVals, bool dllOwned) {
			*ca = 0; *vDim = 1; *noVals = 0;
			return (float*)Alloc(sizeof(float));
		}

		public unsafe void GetPointsOnMacro1D(uint macro, uint* noVals) { *noVals = 0; }

		/// <summary>
		/// Writes the element sizes wanted for the next mesh into garbFile and tells whether the
		/// estimated error is within the target. With no results there is no error to refine.
		/// </summary>
		public bool Adaptivity(string garbFile, float targetError) {
			File.WriteAllText(garbFile, string.Empty);
			return true;
		}
		public unsafe float* GetValuesForMacro1D(uint macro, void* a, void* b, void* c, void* d, void* e) => (float*)Alloc(sizeof(float));
		public unsafe double* GetOrdinatesOnMacro1D(uint macro, uint* noVals) { *noVals = 0; return (double*)Alloc(sizeof(double)); }
		public unsafe void GetFrequencies(uint analysisId, ushort model, uint* noVals, double** values) { *noVals = 0; *values = (double*)Alloc(sizeof(double)); }

		public unsafe void SetMovingPointSection(double* point, double* vector, bool on) { }
		public unsafe void GetResultForPointSection(int elem, double* globalCoord, void* a, float* result, void* b, void* c, byte dim, void* d, void* e) { *result = 0; }

		public unsafe uint NewLineSection(double* point, double* vector) => nextSection++;
		public int GetNoElementsInLineSection(byte dim, uint section) => 0;
		public unsafe float* GetLineSectionOnElement(byte dim, uint section, uint elem) => (float*)Alloc(2 * sizeof(float));
		public unsafe uint NewSection(double* p1, double* p2, double* vector, byte type, void* a) => nextSection++;
		public int GetNoElementsInSection(uint section) => 0;
		public unsafe float* GetSectionOnElement(uint section, uint elem, byte index, bool on) => (float*)Alloc(2 * sizeof(float));
		public unsafe double* GetOrdinateForElementInSection(uint section, uint elem) => null;
		public unsafe uint SetPolygonProjection(uint noPoints, double* points, double* vector, byte type, void* a) => nextSection++;
		public List<ElemInPoly> GetResultPolygonProjection(uint projection) => new List<ElemInPoly>();
	}

	/// <summary>Min-curvature values of a geotechnical model at a point.</summary>
	public class CMinCurvatureW : NativeOwner {
		public string ModelPath { get; }
		public CMinCurvatureW(string modelPath, int index, int creep) { ModelPath = modelPath; }
		public unsafe void GetValues(double x, double y, float* values) { }
	}
}
