using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace SolverMc {
	/// <summary>
	/// Section analysis by the native section solver (FemTorsW of FemTors64.dll): the section's
	/// mesh files are written beside the file name, the solver writes the section values into
	/// the output data file (IData) beside them.
	/// </summary>
	public static class FemTors {
		/// <summary>File name of a section: "FT" and the section id in seven digits.</summary>
		public static string CreateName(int id) => "FT" + id.ToString("D7");

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		unsafe delegate void SectionCalculation(byte[] name, double*[] prurezInfo, double userDelta, int typPrurezu, void* fibres, void* setProgressPos, int* err);

		/// <summary>
		/// Calls the native section solver on the file (path without extension). phase asks for
		/// a phased section, deg for the section kind, delt for the user's mesh size. Returns
		/// true when the solver reports no error; data then holds its output.
		/// </summary>
		public static unsafe bool DirectCall(string programFolder, string file, ref int ret, out IData data, bool phase = false, int deg = 0, double delt = 0.0) {
			data = null;
			NativeLib.AddSearchPath(programFolder);
			IntPtr lib = NativeLib.Load("FemTors64.dll");
			if (lib == IntPtr.Zero) throw new Exception("Unable to load FemTors64.dll.");
			IntPtr p = NativeLib.GetExport(lib, "FemTorsW");
			if (p == IntPtr.Zero) throw new Exception("Unable to load FemTors in FemTors64.dll.");
			SectionCalculation call = (SectionCalculation)Marshal.GetDelegateForFunctionPointer(p, typeof(SectionCalculation));
			// The name goes as UTF-16 in a fixed buffer of 260 characters, ended by zero.
			byte[] name = new byte[520];
			byte[] b = Encoding.Unicode.GetBytes(file);
			Array.Copy(b, name, Math.Min(b.Length, 518));
			double[] values = new double[IData.PrurezInfoLength];
			double*[] info = new double*[1];
			int err = 0;
			fixed (double* v = values) {
				info[0] = v;
				call(name, info, delt, (phase ? 1 : 0) + (deg << 1), null, null, &err);
			}
			ret = err;
			if (err != 0) return false;
			IData d = new IData();
			d.SetPrurezInfo(values);
			d.WriteToFile(file, IData.e_file.Output);
			data = d;
			return true;
		}

		/// <summary>The section solver run for one section on a worker thread.</summary>
		public static Task<bool> ParallelFemTorsExe(string name, string workingFolder, string programFolder, bool phased, int type, (double E, double H)? ecc, double userDelta) {
			return Task.Run(() => {
				int ret = 0;
				bool ok = DirectCall(programFolder, Path.Combine(workingFolder, name), ref ret, out IData data, phased, type, userDelta);
				if (ok && ecc.HasValue) {
					data.ecc = ecc;
					data.WriteToFile(Path.Combine(workingFolder, name), IData.e_file.Output);
				}
				return ok;
			});
		}

		/// <summary>
		/// A section call from a host: every section file (FT*.GEO) of the working folder is
		/// analysed; false when one of them fails.
		/// </summary>
		public static async Task<bool> CallWithFile(string workingFolder, string programFolder, string name) {
			bool ok = true;
			List<string> files = new List<string>();
			foreach (string f in Directory.GetFiles(workingFolder, "FT*.GEO")) files.Add(Path.GetFileNameWithoutExtension(f));
			if (files.Count == 0 && !string.IsNullOrEmpty(name)) files.Add(name);
			foreach (string f in files)
				ok &= await ParallelFemTorsExe(f, workingFolder, programFolder, false, 0, null, 0.0).ConfigureAwait(false);
			return ok;
		}

		/// <summary>
		/// Data of one section as the section solver reads and writes them: the section values
		/// (area, moments of inertia, centre ... — PrurezInfoLength numbers), the eccentricity
		/// asked for and the angle by which the section was turned to its main axes.
		/// </summary>
		public class IData {
			public const int PrurezInfoLength = 100;
			public enum e_file { Input, Output }

			double[] prurez = new double[PrurezInfoLength];
			public (double E, double H)? ecc { get; set; }
			public double transformed_alfa { get; private set; }

			public static string FileName(string file, e_file kind) => file + (kind == e_file.Output ? ".FTO" : ".FTI");

			public double[] GetPrurezInfo() => (double[])prurez.Clone();

			public void SetPrurezInfo(double[] values) {
				prurez = new double[PrurezInfoLength];
				Array.Copy(values, prurez, Math.Min(values.Length, PrurezInfoLength));
			}

			/// <summary>Records the turn to the main axes (the section solver's next run applies it).</summary>
			public void SetTransformation(double alfa) {
				transformed_alfa = alfa;
			}

			/// <summary>Reads the data file; data stays null (false) when there is none.</summary>
			public static bool CreateIData(string file, e_file kind, out IData data) {
				data = null;
				string path = FileName(file, kind);
				if (!File.Exists(path)) return false;
				using (BinaryReader br = new BinaryReader(File.OpenRead(path))) {
					IData d = new IData();
					int n = br.ReadInt32();
					double[] v = new double[n];
					for (int i = 0; i < n; i++) v[i] = br.ReadDouble();
					d.SetPrurezInfo(v);
					if (br.ReadBoolean()) d.ecc = (br.ReadDouble(), br.ReadDouble());
					d.transformed_alfa = br.ReadDouble();
					data = d;
				}
				return true;
			}

			public void WriteToFile(string file, e_file kind) {
				using (BinaryWriter bw = new BinaryWriter(File.Create(FileName(file, kind)))) {
					bw.Write(prurez.Length);
					foreach (double v in prurez) bw.Write(v);
					bw.Write(ecc.HasValue);
					if (ecc.HasValue) {
						bw.Write(ecc.Value.E);
						bw.Write(ecc.Value.H);
					}
					bw.Write(transformed_alfa);
				}
			}
		}
	}
}
