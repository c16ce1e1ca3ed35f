using System.Collections.Generic;
using System.Linq;

namespace SolverM;
public partial class VelkaData
{
    public partial class Supports
    {
        /// <summary>
        /// Ids of the nodal supports made for the nodes of fix_rotations_at_nodes: fId is the
        /// last id taken (it starts at the highest id of the input's nodal supports).
        /// </summary>
        public struct ModCreatedNodSub
        {
            public int fId;
        }

        /// <summary>
        /// Fixes the rotations dirList of the nodes: one new nodal support under the next free
        /// id with a rigid spring in each of those directions, in the frame rot (null: global).
        /// </summary>
        private void CreateSubsoilsWithRotationalComponent(List<(int, int)> nodes, Rotation rot, List<direction> dirList, ref ModCreatedNodSub mk)
        {
            List<Spring_base> comps = dirList.Select(d => (Spring_base)new Spring_linear(d, null, true)).ToList();
            mk.fId++;
            NodalSupport ns = new(mk.fId, nodal_support.Count, nodes, rot, comps);
            nodal_support.Add(ns.id, ns);
        }
    }
}
