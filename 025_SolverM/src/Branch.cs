/*
 * Plain data holders: Branch links parent and child branches into a tree; Analysis keeps indices,
 * flags and sub-indices.
 */
using System.Collections.Generic;

namespace SolverM
{
    public class Branch
    {



        public int pro_ix;
        public Branch parent;
        public List<Branch> sub_branch = new List<Branch>();
        public Branch() { }
    }
    public class Analysis
    {
        public uint ix;
        public int pre_ix = -1;
        public bool in_process, calculated;
        public List<int> sub_ix = new List<int>();
        public Analysis( ) { }


    }




}
