/*
 * Holds an edge as two point indices and treats edges as undirected, so an edge with indices 1 and
 * 2 equals one with 2 and 1.
 */
namespace GALVENO.Geometry2D.Triangulation2D
{
    using System;

    public class Edge2D : IEquatable<Edge2D>
    {
        public Edge2D()
        { }

        public Edge2D(int point1, int point2)
        {
            this.P1 = point1;
            this.P2 = point2;
        }

        public int P1 { get; set; }

        public int P2 { get; set; }

        public bool Equals(Edge2D other)
        {
            // The check matches either the reversed pair or the same pair in the same order.
            return this.P1 == other.P2 && this.P2 == other.P1 || this.P1 == other.P1 && this.P2 == other.P2;
        }
    }
}
