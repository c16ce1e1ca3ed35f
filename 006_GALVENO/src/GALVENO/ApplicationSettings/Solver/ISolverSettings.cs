namespace GALVENO.ApplicationSettings.Solver
{
	using System;
	using GALVENO.Units;

	/// <summary>
	/// Mesh and section limits for the solver.
	/// </summary>
	public interface ISolverSettings : GALVENO.ApplicationSettings.ISettings
	{
		double CrtSectMeshMaxElemSize { get; set; }

		int CrtSectMeshMinElemNum { get; set; }

		double SteelSectMeshMaxElemSize { get; set; }

		int SteelSectMeshMinElemNum { get; set; }

		double LongDirMaxSectDist { get; set; }

		int LongDirMinSectNum { get; set; }

		int LoadIncremNum { get; set; }

		double CrtSectMeshMaxElemSizeFR { get; set; }

		int CrtSectMeshMinElemNumFR { get; set; }

		double SteelSectMeshMaxElemSizeFR { get; set; }

		int SteelSectMeshMinElemNumFR { get; set; }
	}
}
