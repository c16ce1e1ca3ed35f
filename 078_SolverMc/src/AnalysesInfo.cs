using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SolverMc {
	/// <summary>
	/// Info files of solver tasks: one small text file per task under RootWorkingFolder/Info, named
	/// after the model and the task. SolverM.AnalysesInfo writes them (line 1 the format "1", line 2
	/// the task folder relative to the root, then per type: FEM base type and tag for analyses, the
	/// section id and its description for sections); an "_ERR" file beside an info file marks a task
	/// that has not ended well.
	/// </summary>
	public static class AnalysesInfo {
		public enum e_type {
			Analysis,
			Mesh,
			Section,
			Discontinuity,
			TransMatrices,
			NodalConstraints,
			CurveFitting,
			GeotechnicSurfaces,
			Version,
            Task,
        }

		const string infoFolder = "Info";

		/// <summary>
		/// Name of the info folder. Both the calculated example (false) and the working side (true)
		/// keep their info files in a folder of the same name.
		/// </summary>
		public static string GetInfoFolderName(bool working) {
			return infoFolder;
		}

		static string Prefix(e_type typ) {
			switch (typ) {
				case e_type.Analysis: return "ANI";
				case e_type.Mesh: return "MEI";
				case e_type.Section: return "SEI";
				case e_type.Discontinuity: return "DII";
				case e_type.TransMatrices: return "TMI";
				case e_type.NodalConstraints: return "NCI";
				case e_type.CurveFitting: return "CFI";
				case e_type.GeotechnicSurfaces: return "GSI";
				case e_type.Version: return "VER";
			}
			throw new Exception("Unknown info type " + typ.ToString());
		}

		// Types that have one info file for the whole model carry no number.
		static bool HasNumber(e_type typ) {
			return typ != e_type.Mesh && typ != e_type.TransMatrices && typ != e_type.CurveFitting && typ != e_type.Version;
		}

		static string GetInfoFileName(e_type typ, string name, int? num) {
			return name + "." + Prefix(typ) + (HasNumber(typ) && num.HasValue ? num.Value.ToString() : string.Empty);
		}

		public static string GetAnalysisInfoFileName(string name, int id) => GetInfoFileName(e_type.Analysis, name, id);
		public static string GetMeshInfoFileName(string name) => GetInfoFileName(e_type.Mesh, name, null);
		public static string GetSectionInfoFileName(string name, int id) => GetInfoFileName(e_type.Section, name, id);
		public static string GetDiscontinuityInfoFileName(string name, int id) => GetInfoFileName(e_type.Discontinuity, name, id);
		public static string GetTransMatricesInfoFileName(string name) => GetInfoFileName(e_type.TransMatrices, name, null);
		public static string GetNodalConstraintInfoFileName(string name, int id) => GetInfoFileName(e_type.NodalConstraints, name, id);
		public static string GetCurveFittingInfoFileName(string name) => GetInfoFileName(e_type.CurveFitting, name, null);
		public static string GetGeotechnicSurfacesInfoFileName(string name, int id) => GetInfoFileName(e_type.GeotechnicSurfaces, name, id);
		public static string GetVersionInfoFileName(string name) => GetInfoFileName(e_type.Version, name, null);

		public static string GetRelativeAnalysisInfoFilePath(string name, int id) => Path.Combine(infoFolder, GetAnalysisInfoFileName(name, id));
		public static string GetRelativeMeshInfoFilePath(string name) => Path.Combine(infoFolder, GetMeshInfoFileName(name));
		public static string GetRelativeSectionInfoFilePath(string name, int id) => Path.Combine(infoFolder, GetSectionInfoFileName(name, id));

		/// <summary>
		/// Loads every info file of one type found in rootFolder/Info. Returns false when there is
		/// none; infos is then an empty list.
		/// </summary>
		public static bool TryGetInfoFiles(string rootFolder, out List<AnInfo> infos, e_type typ, string name) {
			infos = new List<AnInfo>();
			string dir = Path.Combine(rootFolder, infoFolder);
			if (!Directory.Exists(dir)) return false;
			string prefix = name + "." + Prefix(typ);
			foreach (string f in Directory.GetFiles(dir, prefix + "*", SearchOption.TopDirectoryOnly)) {
				string rest = Path.GetFileName(f).Substring(prefix.Length);
				int? num = null;
				if (HasNumber(typ)) {
					if (!int.TryParse(rest, out int n)) continue;
					num = n;
				} else if (rest.Length > 0) continue;
				if (AnInfo.TryLoadAnInfo(rootFolder, typ, name, num, out AnInfo ai, false)) infos.Add(ai);
			}
			infos = infos.OrderBy(x => x.num ?? 0).ToList();
			return infos.Count > 0;
		}

		/// <summary>
		/// One loaded info file.
		/// </summary>
		public class AnInfo {
			public e_type typ { get; set; }
			public string name { get; set; } = string.Empty;
			public int? num { get; set; }
			/// <summary>Full path of the task's working folder.</summary>
			public string folder { get; set; } = string.Empty;
			/// <summary>Full path of the info file.</summary>
			public string filePath { get; set; } = string.Empty;
			/// <summary>True while the task's "_ERR" file stands beside the info file.</summary>
			public bool error { get; set; }
			public int femBaseType { get; set; }
			public string tag { get; set; } = string.Empty;

			public string GetResultExt(string nDigitsFormat) {
				return FemBase.GetResFileExt(femBaseType) + num.Value.ToString(nDigitsFormat);
			}

			public string GetSprutResultExt(string nDigitsFormat) {
				return FemBase.GetSprutResFileExt(femBaseType) + num.Value.ToString(nDigitsFormat);
			}

			/// <summary>Result file of the analysis as read back by a following analysis.</summary>
			public string GetNexxResultExt(string nDigitsFormat) {
				return GetResultExt(nDigitsFormat);
			}

			/// <summary>Mass results written beside modal, harmonic and transient results.</summary>
			public List<string> GetResultMassExt(string nDigitsFormat) {
				List<string> exts = new List<string>();
				if (femBaseType == 7 || femBaseType == 8 || femBaseType == 15) {
					exts.Add("RMS" + num.Value.ToString(nDigitsFormat));
				}
				return exts;
			}

			/// <summary>The .PRO file of the analysis in its folder.</summary>
			string ProFile(string nDigitsFormat) => Path.Combine(folder, name + ".PRO" + num.Value.ToString(nDigitsFormat));

			string ProValue(string key, string nDigitsFormat) {
				return Functions.TryGetProLine(ProFile(nDigitsFormat), key, out string line) && Functions.TryGetProValue(line, out string v) ? v : null;
			}

			/// <summary>Linear analysis (its result kind is a linear one).</summary>
			public bool IsLinear(string nDigitsFormat) => femBaseType == 1 || femBaseType == 2;

			/// <summary>The analysis took geometric nonlinearity into account (NGEOM in METHOD).</summary>
			public bool IsGeomNonlinear(string nDigitsFormat) {
				string m = ProValue("METHOD", nDigitsFormat);
				return m != null && m.Split(',').Any(x => x.Trim() == "NGEOM");
			}

			/// <summary>Large deformation analysis (nonlinear with Newton's method and NGEOM).</summary>
			public bool IsThirdOrder(string nDigitsFormat) {
				string m = ProValue("METHOD", nDigitsFormat);
				string c = ProValue("CALCULATION", nDigitsFormat);
				return m != null && c != null && c.StartsWith("NONLIN") && m.Split(',').Any(x => x.Trim() == "NEWTON") && m.Split(',').Any(x => x.Trim() == "NGEOM");
			}

			/// <summary>The analysis took nonlinear materials into account (PHYSICAL = YES...).</summary>
			public bool IsPhysicalNonlinear(string nDigitsFormat) {
				string p = ProValue("PHYSICAL", nDigitsFormat);
				return p != null && p.StartsWith("YES", StringComparison.OrdinalIgnoreCase);
			}

			/// <summary>Number of load increments of the analysis (NINCR, 1 when not given).</summary>
			public int GetIncrNum(string nDigitsFormat) {
				string v = ProValue("NINCR", nDigitsFormat);
				return v != null && int.TryParse(v, out int n) ? n : 1;
			}

			/// <summary>Load factor reached by a nonlinear stability analysis (STAB_SCALE), else 1.</summary>
			public double TryReadScaleForNonlinStab(string nDigitsFormat) {
				string v = ProValue("STAB_SCALE", nDigitsFormat);
				return v != null && double.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? d : 1.0;
			}

			/// <summary>
			/// After a failed analysis: writes beside its info file (as "_SING") the lines of the
			/// solver's error log that report a singularity, so the caller can show them.
			/// </summary>
			public void WriteSingCheckFile(string nDigitsFormat) {
				string err = filePath + "_ERR";
				List<string> lines = File.Exists(err) ? File.ReadAllLines(err, Encoding.Unicode).Where(l => l.IndexOf("SING", StringComparison.OrdinalIgnoreCase) >= 0).ToList() : new List<string>();
				File.WriteAllLines(filePath + "_SING", lines, Encoding.Unicode);
			}

			/// <summary>
			/// Reads the info file of one task from rootFolder/Info. A missing file returns false
			/// (the manager then writes the version file itself); with throwException false a
			/// broken file returns false too, otherwise it throws.
			/// </summary>
			public static bool TryLoadAnInfo(string rootFolder, e_type typ, string name, int? num, out AnInfo anInfo, bool throwException = true) {
				anInfo = null;
				string filePath = Path.Combine(rootFolder, infoFolder, GetInfoFileName(typ, name, num));
				try {
					if (!File.Exists(filePath)) return false;
					string[] lines = File.ReadAllLines(filePath, Encoding.Unicode);
					if (lines.Length < 2 || lines[0].Trim() != "1") throw new Exception("Unknown info file format: " + filePath);
					AnInfo ai = new AnInfo() {
						typ = typ,
						name = name,
						num = num,
						filePath = filePath,
						folder = Path.Combine(rootFolder, lines[1]),
						error = File.Exists(filePath + "_ERR"),
					};
					if (typ == e_type.Analysis) {
						if (lines.Length > 2 && int.TryParse(lines[2], out int fbt)) ai.femBaseType = fbt;
						if (lines.Length > 3) ai.tag = lines[3];
					} else if (typ == e_type.Section) {
						if (lines.Length > 3 && lines[3] != "DefinedInInput") ai.tag = lines[3];
						ai.references = ReadReferences(Path.Combine(ai.folder, "SeRe"), name);
					}
					anInfo = ai;
					return true;
				} catch (Exception) {
					if (throwException) throw;
					return false;
				}
			}

			/// <summary>
			/// Sections worked out from this one, read from the reference files "SeRe/name.guid"
			/// in its folder (the info text of the derived section, whose fourth line is
			/// "SectionOrgCalc{org}_{id}_[INTERPOLATED{org}_{id2}_{ratio}][_]MODIFIED"):
			/// ((original id, id, modified, (second section id, ratio) when interpolated), folder
			/// of the derived section relative to the root, task guid). Null when there is none.
			/// </summary>
			public List<((int, int, bool, (int, double)?), string, string)> references { get; set; }

			static List<((int, int, bool, (int, double)?), string, string)> ReadReferences(string dir, string name) {
				if (!Directory.Exists(dir)) return null;
				var refs = new List<((int, int, bool, (int, double)?), string, string)>();
				foreach (string f in Directory.GetFiles(dir, name + ".*", SearchOption.TopDirectoryOnly)) {
					string[] lines = File.ReadAllLines(f, Encoding.Unicode);
					const string head = "SectionOrgCalc";
					if (lines.Length < 4 || lines[0].Trim() != "1" || !lines[3].StartsWith(head)) continue;
					string[] p = lines[3].Substring(head.Length).Split('_');
					if (p.Length < 3 || !int.TryParse(p[0], out int org) || !int.TryParse(p[1], out int id)) continue;
					(int, double)? interpolation = null;
					const string ip = "INTERPOLATED";
					if (p[2].StartsWith(ip) && p.Length >= 5 && int.TryParse(p[3], out int id2)
						&& double.TryParse(p[4], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out double ratio)) {
						interpolation = (id2, ratio);
					}
					bool modified = p[p.Length - 1] == "MODIFIED";
					refs.Add(((org, id, modified, interpolation), lines[1], Path.GetFileName(f).Substring(name.Length + 1)));
				}
				return refs.Count > 0 ? refs : null;
			}

			/// <summary>Deletes the info file (and its "_ERR" log) of this task.</summary>
			public void DeleteAnInfoFile() {
				if (File.Exists(filePath)) File.Delete(filePath);
				if (File.Exists(filePath + "_ERR")) File.Delete(filePath + "_ERR");
			}

			/// <summary>
			/// Loads the info files of several tasks; false when any of them is missing. Without a
			/// list (null) the one info file of a task kind without an id is loaded (e.g. TransMatrices).
			/// </summary>
			public static bool TryLoadAnInfo(string rootFolder, e_type typ, string name, List<int?> analysesIds, out List<AnInfo> anInfos, bool throwException = true) {
				analysesIds ??= new List<int?> { null };
				anInfos = new List<AnInfo>(analysesIds.Count);
				bool ok = true;
				foreach (int? id in analysesIds) {
					if (TryLoadAnInfo(rootFolder, typ, name, id, out AnInfo ai, throwException)) anInfos.Add(ai);
					else ok = false;
				}
				return ok;
			}
		}

		/// <summary>
		/// List of the analyses calculated together in one working folder.
		/// </summary>
		public static class DirTaskInfo {
			public const string FileName = "DirTaskInfo";

			public static void WriteDirTaskInfo(string workingFolder, string name, List<int> analysesIds) {
				Directory.CreateDirectory(workingFolder);
				File.WriteAllLines(Path.Combine(workingFolder, name + "." + FileName), analysesIds.Select(x => x.ToString()), Encoding.Unicode);
			}
		}
	}
}
