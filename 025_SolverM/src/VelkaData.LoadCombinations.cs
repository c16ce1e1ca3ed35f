using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// VelkaData class for load combinations.
        /// </summary>
        [Serializable]
        private class LoadCombinations
        {
            public List<Loads> loadCombination { get; private set; } = new List<Loads>();
            public List<Loads> imperfectionCombination { get; private set; } = new List<Loads>();

            /// <summary>
            /// Maps a combination id to its position in loadCombination; Dictionary.Add throws on a
            /// duplicate id.
            /// </summary>
            public Dictionary<int, int> loadCombinationIds { get; private set; } = new Dictionary<int, int>();
            public Dictionary<int, int> impCombinationIds { get; private set; } = new Dictionary<int, int>();

            /// <summary>
            /// Creates a VelkaData load combination.
            /// </summary>
            /// <param name="SI">Instance of XML representing solver_input</param>
            /// <param name="VD">Instance of VelkaData where the load combo belongs to.</param>
            public LoadCombinations(ref solver_input SI, ref VelkaData VD)
            {
                // /solver_input/loading/load_combination
                if (SI.loading != null)
                {
                    if (SI.loading.load_combination != null)
                    {
                        int n_lc = SI.loading.load_combination.Count();

                        for (int i = 0; i < n_lc; i++)
                        {
                            // The index i is passed as ix, so ix matches the list position used by
                            // GetLoadCombinationById.
                            Loads lc = new Loads(ref SI.loading.load_combination[i], ref VD, i, Loads.e_type.GeneralInputTable);
                            loadCombination.Add(lc);
                            loadCombinationIds.Add(lc.id, lc.ix);
                        }
                    }
                }
            }


            /// <summary>
            /// Converts load combination id to load index in list.
            /// </summary>
            /// <param name="i">Id to load combination.</param>
            /// <returns>Index to load combination in list.</returns>
            private int IdToIxLoadCombination(int i)
            {
                // An unknown id throws rather than returning null.
                if (loadCombinationIds.TryGetValue(i, out int ix))
                    return ix;
                else
                    throw new System.Exception("Load Combination ID=\"" + i.ToString() + "\" was not found!");
            }

            /// <summary>
            /// Gets load combination by id.
            /// </summary>
            /// <param name="i">Id to load combination.</param>
            /// <returns>Load combination.</returns>
            public Loads GetLoadCombinationById(int i)
            {
                return loadCombination[IdToIxLoadCombination(i)];
            }
        }
    }
}
