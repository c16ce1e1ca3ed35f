using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GALVENO.DataModel;

namespace AnalysisModel
{
    /// <summary>
    /// Rigid element with multipoint contraints
    /// </summary>
    [Serializable()]
    public class Rbe3Advanced : AnalysisElemBase, IRbe3Advanced
    {
        private int id;
        private int referenceNode;
        private string referenceNodeComponents;
        private IList<GridPoint> gridNodes;

        /// <summary>
        /// Holds one dependent grid entry; Components may be null, in which case the reference
        /// components are written instead.
        /// </summary>
        [Serializable()]
        class GridPoint
        {
            internal int IdNode;
            internal double Weight;
            internal string Components;
        }

        public Rbe3Advanced()
            : base()
        {
            this.gridNodes = new List<GridPoint>();
        }

        /// <summary>
        /// Rigid element identification
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Reference grid point.
        /// </summary>
        public int GridNode
        {
            get
            {
                return referenceNode;
            }
            set
            {
                referenceNode = value;
            }
        }

        /// <summary>
        ///     <para>Component numbers of independent degrees-of-freedom for the reference grid point. </para>
        ///     <para>Up to six unique Integers may be placed in this field</para>
        /// with no embedded blanks. The set of components listed cannot

        /// overlap the set of components listed in Dgij nor include any

        /// constrained degrees-of-freedom (i.e., fields 6 through 8). Zero can
        /// only be used when there are no Dgij entries, so that this is a stiff

        /// element.
        /// </summary>
        public string ComponentNumbers
        {
            get
            {
                return referenceNodeComponents;
            }
            set
            {
                referenceNodeComponents = value;
            }
        }

        /// <summary>
        /// Refernce grid points
        /// </summary>
        public IList<int> GridNodes
        {
            get
            {
                // Each getter builds a new list, so editing the returned list does not change the
                // element.
                return gridNodes.Select(it => it.IdNode).ToList();
            }

        }

        /// <summary>
        /// Weight multipliers for each component. This is a real number. Default is 1.0.
        /// </summary>
        public IList<double> GridWeights
        {
            get
            {
                return gridNodes.Select(it => it.Weight).ToList();
            }

        }

        /// <summary>
        /// Component numbers for each grid point.
        /// </summary>
        public IList<string> GridComponentNumbers
        {
            get
            {
                return gridNodes.Select(it => it.Components).ToList();
            }

        }

        public void AddWeight(int nodeId, double weight)
        {
            // Adds a node with no component numbers of its own, so it inherits the reference
            // components on output.
            this.AddGridNode(nodeId, weight);
        }

        public void AddGridNode(int nodeId, double weight, string componentNumbers = null)
        {
            this.gridNodes.Add(new GridPoint() { IdNode = nodeId, Weight = weight, Components = componentNumbers });
        }
        public override string ToString()
        {
            // The header takes five 8-character fields: card name, ID, a blank field, reference
            // node and reference components.
            string ret = string.Format(CultureInfo.InvariantCulture, @"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}", "RBE3", this.ID, string.Empty, this.referenceNode, this.referenceNodeComponents);
            // Starting at 5 counts the header fields already written in the first row.
            int numinrow = 5;
            for (int i = 0; i < this.gridNodes.Count; i++)
            {
                GridPoint node = this.gridNodes[i];

                // The weight is formatted to at most 8 characters before padding, so it fits one
                // field.
                string weight = NastranFormat.DoubleToString(node.Weight);
                ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8:0.000}", weight);
                AdaptRows(ref ret, ref numinrow);

                // Empty or null per-node components fall back to the reference components.
                string components = node.Components;
                if (string.IsNullOrEmpty(components))
                {
                    components = this.referenceNodeComponents;
                }

                ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8}", components);
                AdaptRows(ref ret, ref numinrow);
                // Each grid entry writes weight, components, then node id, each advancing the
                // field count.
                ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8}", node.IdNode);
                AdaptRows(ref ret, ref numinrow);

            }

            return ret;
        }

        /// <summary>
        /// After the eighth data field on a row, writes a continuation marker, a newline and a
        /// leading "+" field, then resets the count to 1 for that "+".
        /// </summary>
        void AdaptRows(ref string ret, ref int numinrow)
        {
            numinrow++;
            if (numinrow == 9)
            {
                ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8}" + "\n", "+");
                ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8}", "+");
                numinrow = 1;
            }

        }
    }
}
