/*
 * Holds a four-node solid element and writes it as a single CTETRA card of seven 8-character
 * fields. The base class's Nodes property reads GetNodes, which here returns all four ids in
 * corner order. GetIdNodeInOrder and GetOrderInNode map between corner positions 0 to 3 and node
 * ids, with -1 for no match.
 */
namespace AnalysisModel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// FemElement3DTetra.
    /// </summary>
    [Serializable]
    public class FemElement3DTetra : FemElement3D
    {
        /// <inheritdoc />
        public int IdNode0 { get; set; }

        /// <inheritdoc />
        public int IdNode1 { get; set; }

        /// <inheritdoc />
        public int IdNode2 { get; set; }

        /// <inheritdoc />
        public int IdNode3 { get; set; }

        /// <inheritdoc />
        public override int GetIdNodeInOrder(int order)
        {
            // Positions outside 0 to 3 give -1.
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
        public override int GetOrderInNode(int idnode)
        {
            // The first matching corner wins, so a repeated id reports its lowest position. An id
            // not on the element gives -1.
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
        protected override IEnumerable<int> GetNodes()
        {
            // A fresh list is built on each call, so changing the returned list does not touch the
            // element's node ids.
            List<int> nodes = new List<int> { this.IdNode0, this.IdNode1, this.IdNode2, this.IdNode3 };
            return nodes;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            string ss = string.Empty;

            // PID follows ID in the second field. For example, ID 5, PID 2 and nodes 1 to 4 give
            // "CTETRA" and then 5, 2, 1, 2, 3, 4, each padded to 8 characters.
            ss = string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}",
                "CTETRA",
                this.ID,
                this.PID,
                this.IdNode0,
                this.IdNode1,
                this.IdNode2,
                this.IdNode3);

            return ss;
        }
    }
}
