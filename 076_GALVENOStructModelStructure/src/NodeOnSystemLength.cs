/*
 * Describes one node along a system length: its position, node and representative node ids,
 * support id and width, and its restraints.
 */
using GALVENO.DataModel;
using System.Xml.Serialization;
using GALVENO.StructModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Node on system length.
    /// </summary>
    [BriviDexIgnoreClass]
    public class NodeOnSystemLength : ElementBase, INodeOnSystemLength
    {
        public NodeOnSystemLength()
        {
            // Every new node gets a NodalRestraining, and SystemLength1D.OnLoad reads Restraining
            // without a null check.
            Restraining = new NodalRestraining();
        }

        public double PositionOnSystemLength { get; set; }
        public int IdNode { get; set; }
        public int IdRepNode { get; set; }
        public INodalRestraining Restraining { get; set; }

        public double WidthOfSupport { get; set; }
        public int IdSupport { get; set; }
    }
}
