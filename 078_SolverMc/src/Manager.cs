using System.Collections.Generic;

namespace SolverMc {
	/// <summary>
	/// Names of the files SolverM works with (extensions added to the model name) and of the
	/// task folders under the root working folder.
	/// </summary>
	public static partial class Manager {
		public static partial class Files {
			public static partial class SM {
				/// <summary>Summary of the tasks of one run.</summary>
				public const string InfoOutput = "SMINFO";
				/// <summary>Files the solver manager itself writes.</summary>
				public static readonly List<string> Output = new List<string>() { InfoOutput };
			}

			/// <summary>Mesh written by the mesh generator (nodes, elements, macros and their tables).</summary>
			public static class Genex {
				public static readonly List<string> Output = new List<string>() { "XYZ", "E1D", "E2D", "E3D", "E1DC", "E2DW", "E2DL", "E3DL", "LIN", "MTO", "RELMACR", "SDC", "SDS" };
			}

			/// <summary>Transformation matrices of the elements.</summary>
			public static class TransMatrices {
				public static readonly List<string> List = new List<string>() { "BTRI", "ETRI", "VTRI", "INTN" };
			}

			/// <summary>
			/// The linear and nonlinear solver: its results per analysis (with the analysis number
			/// after the extension) and the transformation matrices it hands on to a following
			/// analysis (OutputTr[i] becomes InputTr[i] there).
			/// </summary>
			public static class Nexx {
				public static readonly List<string> Result = new List<string>() { "RO", "RN", "ROI", "ROM", "RNC" };
				public static readonly List<string> Output = new List<string>() { "RO", "RN", "ROI", "ROM", "RNC", "RS", "RT", "RC" };
				public static readonly List<string> InputTr = new List<string>() { "BTRI", "ETRI", "VTRI" };
				public static readonly List<string> OutputTr = new List<string>() { "BTRO", "ETRO", "VTRO" };
			}

			/// <summary>Internal forces of the nonlinear element solver.</summary>
			public static class Nepr {
				public static readonly List<string> Output = new List<string>() { "NFORC", "NFORC2D", "NFORC3D" };
				/// <summary>Further files of the element solver that a stability analysis takes over.</summary>
				public static readonly List<string> OutputRest = new List<string>() { "NSTAT", "NSTAT2D", "NSTAT3D", "XYZ", "ETRI" };
			}

			/// <summary>Eigenvalue analysis on the reduced system (modal basis written for "reduct").</summary>
			public static class AE {
				public static readonly List<string> Input = new List<string>() { "RC", "RM", "RS" };
			}

			/// <summary>Dynamic analyses.</summary>
			public static class FemDynam {
				public static readonly List<string> Result = new List<string>() { "RM", "RS", "RMS" };
			}

			/// <summary>Equivalent lateral forces.</summary>
			public static class ELF {
				public static readonly List<string> Result = new List<string>() { "RS", "RMS" };
			}

			/// <summary>Subsoil iteration results.</summary>
			public static class Soilin {
				public static readonly List<string> Result = new List<string>() { "ISB", "RSOIL", "SP0" };
			}

			/// <summary>Section analysis results (files of the section solver).</summary>
			public static class Section {
				public static readonly List<string> Ext = new List<string>() { "FTO", "XYZ", "E2D", "MTO", "MATCSX" };
			}

			/// <summary>Strains summed from earlier analyses.</summary>
			public static class FemBase {
				public static readonly List<string> Strain = new List<string>() { "STRAIN" };
			}

			/// <summary>Files of an analysis that a dependent analysis reads.</summary>
			public static class Dependency {
				public static readonly List<string> Ext = new List<string>() { "RO", "RN", "RNC", "ROM", "PRO" };
			}

			public static class NodalConstraint {
				/// <summary>Result of one nodal constraint (JSON).</summary>
				public static string GetResultExt(int id) => "NCR" + id.ToString();
			}
		}

		/// <summary>Task folders under the root working folder (ids are appended where a kind has many).</summary>
		public static class WorkingFolders {
			public const string Mesh = "Mesh";
			public const string Mesh_org = "Mesh_org";
			public const string Mesh_independent_err = "Mesh_independent_err";
			public const string Section = "Section_";
			public const string Sections = "Sections";
			public const string SectionModification = "Modification";
			public const string Discontinuity = "Discontinuity_";
			public const string TransMatrices = "TransMatrices";
			public const string NodalConstraints = "NodalConstraints";
			public const string CurveFitting = "CurveFitting";
			public const string GeotechnicalSurfaces = "GeotechnicalSurfaces_";
		}
	}
}
