/*
 * Declares a row table for hanging-node data whose slots carry a double array xp where
 * HangingNodes.Data.OneLine carries the integer exc; the table is a list of OneLine lists.
 */
using System;
using System.Collections.Generic;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class HangingNodesSvar
        {
            public partial class Data
            {
                public List<List<OneLine>> slave_elem_nodes_map_to_master_elems = new List<List<OneLine>>();

                [Serializable]
                public class OneLine
                {
                    public int slave_element;
                    public int node;
                    public int element;
                    public double[] xp;

                    public OneLine()
                    {

                    }

                    /// <summary>
                    /// xp keeps the passed array reference, so later changes to that array show
                    /// through this slot.
                    /// </summary>
                    public OneLine(int node, int slave_element, int element, double[] xp)
                    {
                        this.node = node;
                        this.slave_element = slave_element;
                        this.element = element;
                        this.xp = xp;
                    }
                }
            }
        }
    }
}
