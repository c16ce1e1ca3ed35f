namespace SolverMc {
	/// <summary>
	/// Names of the files SolverM works with (extensions added to the model name).
	/// </summary>
	public static partial class Manager {
		public static partial class Files {
			public static partial class SM {
				/// <summary>Summary of the tasks of one run.</summary>
				public const string InfoOutput = "SMINFO";
				/// <summary>Files the solver manager itself writes.</summary>
				public static readonly System.Collections.Generic.List<string> Output = new System.Collections.Generic.List<string>() { InfoOutput };
			}
		}
	}
}
