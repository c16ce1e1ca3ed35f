// Stand-in for the results library of the outside desktop program "Tortetra Engineer"
// (Results64Bind): the program's element ids by name for beams, slabs and nodes.
using System.Collections.Generic;

namespace Results64Bind
{
    public class CXEP_SimpleResultsAPI
    {
        private readonly Dictionary<uint, string> beams;
        private readonly Dictionary<uint, string> slabs;
        private readonly Dictionary<uint, string> nodes;

        public CXEP_SimpleResultsAPI(Dictionary<uint, string> beams, Dictionary<uint, string> slabs, Dictionary<uint, string> nodes)
        {
            this.beams = beams;
            this.slabs = slabs;
            this.nodes = nodes;
        }

        public Dictionary<uint, string> GetBeamNameDict() => this.beams;

        public Dictionary<uint, string> GetSlabNameDict() => this.slabs;

        public Dictionary<uint, string> GetNodeNameDict() => this.nodes;
    }
}
