using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CLI;

namespace SolverMc {
	public partial class FemBase {
		/// <summary>
		/// Writes the strain file of an analysis (name.STRAIN in the folder) made of the strains of
		/// the analyses it depends on: each analysis with its coefficient, the elements of the
		/// listed members, surfaces and solids scaled by their coefficient, all others by the
		/// default one.
		/// </summary>
		public static void MakeStrain(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, int createdAnalysisId, int createdFemBaseType,
			List<(double coef, List<int> members)> coefMembers, List<(double coef, List<int> members)> coefSurfaces, List<(double coef, List<int> members)> coefSolids, float coefDefault) {
			uint no_files = Convert.ToUInt32(analysisId.Count);
			byte[] aType = new byte[no_files];
			uint[] aId = new uint[no_files];
			double[] aCoef = new double[no_files];
			for (int i = 0; i < no_files; i++) {
				aType[i] = Convert.ToByte(femBaseType[i]);
				aId[i] = Convert.ToUInt32(analysisId[i].Item1);
				aCoef[i] = analysisId[i].Item2;
			}
			List<(byte dim, double coef, uint[] ids)> groups = new List<(byte, double, uint[])>();
			void Add(byte dim, List<(double coef, List<int> members)> list) {
				if (list == null) return;
				foreach (var g in list) groups.Add((dim, g.coef, g.members.Select(x => (uint)x).ToArray()));
			}
			Add(1, coefMembers);
			Add(2, coefSurfaces);
			Add(3, coefSolids);
			lock (lock_fembase) {
				CFemBaseNetW.MakeStrain(Path.Combine(folder, name), ".STRAIN", aType, aId, aCoef, Convert.ToByte(createdFemBaseType), (uint)createdAnalysisId, groups, coefDefault);
			}
		}

		/// <summary>
		/// Estimates the discretisation error of the analyses' results and writes the element sizes
		/// wanted for the next mesh (name.GARB). True when the error is within the target, so no
		/// further mesh is needed.
		/// </summary>
		public static bool SolveAdaptivity(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, float targetError) {
			lock (lock_fembase) {
				using (CFemBaseNetW fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY()))
				using (CFemBaseResW fbR = new CFemBaseResW(fbN.GetPointer(), true)) {
					SetResults(fbR, analysisId, femBaseType, analysisId.Select(x => (int?)null).ToList());
					return fbR.Adaptivity(Path.Combine(folder, name + ".GARB"), targetError);
				}
			}
		}
	}
}
