/*
 * Holds a shell element with three or four node ids and writes it as one fixed-width text card.
 * IsQuad4 picks the shape. It sets NumberOfNodes, decides whether Nodes includes IdNode3, and
 * chooses between a CQUAD4 and a CTRIA3 card in ToString. GetIdNodeInOrder and GetOrderInNode map
 * between a corner position 0 to 3 and a node id, giving -1 when nothing matches.
 */
namespace AnalysisModel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// FemElement2D.
    /// </summary>
    [Serializable]
    public class FemElement2D : AnalysisElemBase, IFemElement2D
    {
        /// <summary>
        /// area.
        /// </summary>
        protected double area;

        /// <inheritdoc />
        public int ID { get; set; }

        /// <inheritdoc />
        public int IdPshell { get; set; }

        /// <inheritdoc />
        public int IdNode0 { get; set; }

        /// <inheritdoc />
        public int IdNode1 { get; set; }

        /// <inheritdoc />
        public int IdNode2 { get; set; }

        /// <inheritdoc />
        public int IdNode3 { get; set; }

        /// <inheritdoc />
        public bool IsQuad4 { get; set; }

        /// <inheritdoc />
        public int NumberOfNodes => this.IsQuad4 ? 4 : 3;

        /// <summary>
        /// Gets or sets the MCID.
        /// </summary>
        public int Mcid { get; set; }

        /// <summary>
        /// Gets or sets the area.
        /// </summary>
        public double Area
        {
            get
            {
                return this.area;
            }

            set
            {
                this.area = value;
            }
        }

        /// <inheritdoc />
        public int GetIdNodeInOrder(int order)
        {
            // Positions outside 0 to 3 fall through to -1. Position 3 returns IdNode3 even on a
            // triangle, where it holds whatever was last set, 0 by default.
            if (order == 0)
            {
                return this.IdNode0;
            }

            if (order == 1)
            {
                return this.IdNode1;
            }

            if (order == 2)
            {
                return this.IdNode2;
            }

            if (order == 3)
            {
                return this.IdNode3;
            }

            return -1;
        }

        /// <inheritdoc />
        public int GetOrderInNode(int idnode)
        {
            // Corners are checked in order, so if one id sits at two corners the lowest position
            // wins. On a triangle an unset IdNode3 of 0 can still match an idnode of 0 and give 3.
            if (idnode == this.IdNode0)
            {
                return 0;
            }

            if (idnode == this.IdNode1)
            {
                return 1;
            }

            if (idnode == this.IdNode2)
            {
                return 2;
            }

            if (idnode == this.IdNode3)
            {
                return 3;
            }

            return -1;
        }

        /// <inheritdoc />
        public IEnumerable<int> Nodes
        {
            get
            {
                // A new list is built on every read. A triangle yields three ids and a quad yields
                // four, in corner order.
                List<int> nodes = new List<int> { this.IdNode0, this.IdNode1, this.IdNode2 };
                if(IsQuad4)
                {
                    nodes.Add(this.IdNode3);
                }

                return nodes;
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            string ss = string.Empty;
            string scid = string.Empty;

            // An Mcid of zero or less leaves the last field blank instead of writing 0.
            if (this.Mcid > 0)
            {
                scid = string.Format("{0}", this.Mcid);
            }

            // Each field is left-aligned and padded to 8 characters, so ID 12 becomes "12" plus
            // six spaces. A quad card has 8 fields and a triangle card has 7.
            if (this.IsQuad4)
            {
                ss = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}",
                    "CQUAD4",
                    this.ID,
                    this.IdPshell,
                    this.IdNode0,
                    this.IdNode1,
                    this.IdNode2,
                    this.IdNode3,
                    scid);
            }
            else
            {
                ss = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}",
                    "CTRIA3",
                    this.ID,
                    this.IdPshell,
                    this.IdNode0,
                    this.IdNode1,
                    this.IdNode2,
                    scid);
            }

            return ss;
        }
    }
}
