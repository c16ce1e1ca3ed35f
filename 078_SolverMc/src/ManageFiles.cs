using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SolverMc {
	/// <summary>
	/// Deletes and tests the files of calculated tasks, found through their info files
	/// (see AnalysesInfo). The native solver calls it through SolverMe.ManageFilesE with the action
	/// number.
	/// </summary>
	public static class ManageFiles {
		public enum e_action : uint {
			FB_DEL_AFTER_SOLVER = 1,
			FB_DEL_TEMPORARY = 2,
			FB_DEL_SPRUT = 3,
			FB_DEL_SECTIONS = 4,
			FB_DEL_MESH = 5,
			FB_DEL_RESULTS = 6,
			FB_DEL_ALL = 7,
			FB_TEST_RESULTS = 8,
			FB_TEST_SPRUT = 9,
			FB_TEST_MANAGER_VERSION = 10,
			FB_DEL_DLL_RESULTS = 11,
			FB_DEL_DLL_MESH = 12,
			FB_DEL_DLL_CP = 13
		}

		/// <summary>
		/// Runs one action on the tasks of type typ (all of them when num is null). Deleting removes
		/// the task's working folder, its info file and its "_ERR" file; the tests return whether
		/// every task has its result (or Sprut result) file and no error. nLength is the number of
		/// digits in result file extensions. Returns false when the action could not be done.
		/// </summary>
		public static bool Run_(string rootFolder, string name, e_action action, AnalysesInfo.e_type typ, int? num, int nLength) {
			string nDigitsFormat = "D" + nLength.ToString();
			List<AnalysesInfo.AnInfo> infos;
			if (num.HasValue) {
				infos = new List<AnalysesInfo.AnInfo>();
				if (AnalysesInfo.AnInfo.TryLoadAnInfo(rootFolder, typ, name, num, out AnalysesInfo.AnInfo ai, false)) infos.Add(ai);
			} else {
				AnalysesInfo.TryGetInfoFiles(rootFolder, out infos, typ, name);
			}

			try {
				switch (action) {
					case e_action.FB_TEST_RESULTS:
						return infos.Count > 0 && infos.All(x => !x.error && File.Exists(Path.Combine(x.folder, name + "." + x.GetResultExt(nDigitsFormat))));
					case e_action.FB_TEST_SPRUT:
						return infos.Count > 0 && infos.All(x => !x.error && File.Exists(Path.Combine(x.folder, name + "." + x.GetSprutResultExt(nDigitsFormat))));
					case e_action.FB_TEST_MANAGER_VERSION:
						return File.Exists(Path.Combine(rootFolder, AnalysesInfo.GetInfoFolderName(false), AnalysesInfo.GetVersionInfoFileName(name)));
					case e_action.FB_DEL_ALL:
						foreach (AnalysesInfo.e_type t in Enum.GetValues(typeof(AnalysesInfo.e_type))) {
							if (t == AnalysesInfo.e_type.Version) continue;
							AnalysesInfo.TryGetInfoFiles(rootFolder, out List<AnalysesInfo.AnInfo> all, t, name);
							foreach (var ai in all) Delete(rootFolder, ai);
						}
						return true;
					case e_action.FB_DEL_DLL_RESULTS:
					case e_action.FB_DEL_DLL_MESH:
					case e_action.FB_DEL_DLL_CP:
					case e_action.FB_DEL_RESULTS:
					case e_action.FB_DEL_SECTIONS:
					case e_action.FB_DEL_MESH:
						foreach (var ai in infos) Delete(rootFolder, ai);
						return true;
					default:
						return true;
				}
			} catch (Exception ex) {
				GData.WriteToDebugFile("ManageFiles " + action.ToString() + ": " + ex.Message);
				return false;
			}
		}

		// The root folder itself is never deleted, even when a task ran in it.
		static void Delete(string rootFolder, AnalysesInfo.AnInfo ai) {
			string folder = Path.GetFullPath(ai.folder).TrimEnd(Path.DirectorySeparatorChar);
			if (folder != Path.GetFullPath(rootFolder).TrimEnd(Path.DirectorySeparatorChar) && Directory.Exists(folder)) {
				Directory.Delete(folder, true);
			}
			if (File.Exists(ai.filePath + "_ERR")) File.Delete(ai.filePath + "_ERR");
			if (File.Exists(ai.filePath)) File.Delete(ai.filePath);
		}
	}
}
