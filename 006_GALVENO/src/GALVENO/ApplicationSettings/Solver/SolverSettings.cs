/*
 * Serializable solver settings holding mesh element size limits, minimum element and section
 * counts, and the number of load increments, with a second set of mesh values that carries the FR
 * suffix. There is no constructor or initializer, so every value is 0 until it is assigned or
 * loaded.
 */
using System;
using System.Xml.Serialization;
using GALVENO.Units;

namespace GALVENO.ApplicationSettings.Solver
{
    [Serializable]
    public class SolverSettings : ISolverSettings
    {

        public double CrtSectMeshMaxElemSize { get; set; }

        public int CrtSectMeshMinElemNum { get; set; }

        public double SteelSectMeshMaxElemSize { get; set; }

        public int SteelSectMeshMinElemNum { get; set; }

        public double LongDirMaxSectDist { get; set; }

        public int LongDirMinSectNum { get; set; }

        public int LoadIncremNum { get; set; }

        public double CrtSectMeshMaxElemSizeFR { get; set; }

        public int CrtSectMeshMinElemNumFR { get; set; }

        public double SteelSectMeshMaxElemSizeFR { get; set; }

        public int SteelSectMeshMinElemNumFR { get; set; }

        public EUnitSystem UnitSystem{ get; set; }
        public string DisplayName { get; set ; }

        public SettingsType GetSettingsType()
        {
            return SettingsType.Solver;
        }

        public override string ToString()
        {
            // Fixed label, independent of DisplayName.
            return "Solver";
        }
    }
}
