/*
 * Builds the solver's analysis objects from XML solver input. The Data_base constructor copies a
 * reduction_mass_to_node record's result node id and its node, line, member, surface and solid id
 * arrays into lists. Analyses.Load turns each input analysis entry into one or more Analysis
 * objects and registers each in both a list and an id-keyed table. Only after all of them exist
 * does it resolve dependencies against the full list. GetAnalysisById then reads from that table.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;


using _FORCES_ = SolverMi.XML.forces_for_analysis;
using System;

namespace SolverM
{
    public partial class VelkaData
    {
        #region Analysis
        #region ReductionMassToNode

        public partial class ReductionMassToNode :ReductionForModalAnalysis
        {
            public partial class Data_base
            {
                public Data_base(SolverMi.XML.reduction_mass_to_node rmn)
                {
                    // A null record leaves every field at its default value.
                    if (rmn != null)
                    {
                        node_id_result = ConvertUint(rmn.node_id_result);
                        nodes = ConvertUintArrayToList(rmn.nodes);
                        lines = ConvertUintArrayToList(rmn.lines);
                        members = ConvertUintArrayToList(rmn.members);
                        surfaces = ConvertUintArrayToList(rmn.surfaces);
                        solids = ConvertUintArrayToList(rmn.solids);
                    }
                }
            }
        }

        [Serializable]
        public partial class Analyses
        {
            public List<Analysis> analysis { get; private set; } = new List<Analysis>();
            /// <summary>
            /// Holds the same objects as analysis, keyed by id, so lookups need no scan of the
            /// list.
            /// </summary>
            public Dictionary<int, Analysis> table { get; private set; } = new Dictionary<int, Analysis>();

            public Analyses()
            {
            }

            public void Load(ref SolverMi.XML.solver_input SI, ref VelkaData VD)
            {
                // With no analyses in the input, both collections stay empty.
                if (SI.analyses != null)
                {
                    // Passed by ref to every CreateAnalyses call, so its value carries over from
                    // one input entry to the next.
                    int startIndex = 0;
                    int i;
                    int anz = SI.analyses.Length;
                    for (i = 0; i < anz; i++)
                    {
                        List<Analysis> analyses = CreateAnalyses(SI.analyses[i], ref SI, ref VD, ref startIndex);
                        analysis.AddRange(analyses);
                        for (int j = 0; j < analyses.Count; j++)
                        {
                            // Dictionary.Add throws ArgumentException if two created analyses
                            // share an id, which stops the load.
                            table.Add(analyses[j].id, analyses[j]);
                        }
                    }

                    // nasi hodnotu dependentu, pokud tam jsou. reference na L-C, na ktere je potreba se vyladit

                    anz = analysis.Count;
                    // Runs as a separate pass after creation so that AddDependency receives the
                    // complete list, including analyses defined after the one that depends on
                    // them.
                    for (i = 0; i < anz; i++)
                    {
                        int j;
                        int depcnt = analysis[i].dependency.Count;
                        for (j = 0; j < depcnt; j++)
                        {
                            analysis[i].dependency[j].AddDependency(analysis);
                        }
                    }
                }
            }

            /// <summary>
            /// Gets the analysis by its identifier.
            /// </summary>
            /// <param name="id">The identifier.</param>
            /// <returns>Analysis.</returns>
            /// <exception cref="Exception">Unable to find Analysis ID: {id}.</exception>
            public Analysis GetAnalysisById(int id)
            {
                Analysis ana = null;
                // An unknown id throws instead of returning null, so callers never get a null
                // analysis.
                if (!table.TryGetValue(id, out ana))
                {
                    throw new Exception("Unable to find Analysis ID: \"" + id.ToString() + "\".");
                }

                return ana;
            }

        }
        #endregion
        #endregion

    }


}
