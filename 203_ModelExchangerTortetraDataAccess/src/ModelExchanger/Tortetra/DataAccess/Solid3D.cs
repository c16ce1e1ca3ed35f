using System;
using System.Collections.Generic;
using System.Linq;
using UnitsNet;

namespace ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D
{
    /// <summary>A solid as the program stores it: numbered vertices, edges between them, planes of edge loops.</summary>
    public class SenSolid3D
    {
        public IList<SenSolid3DPoint> Vertices { get; set; } = new List<SenSolid3DPoint>();
        public IList<SenSolid3DEdge> Edges { get; set; } = new List<SenSolid3DEdge>();
        public IList<SenSolid3DPlane> Planes { get; set; } = new List<SenSolid3DPlane>();
    }

    /// <summary>A vertex; two vertices at the same place (within 1e-9 m) are the same vertex, whatever their index.</summary>
    public class SenSolid3DPoint : IEquatable<SenSolid3DPoint>
    {
        private const double Precision = 1e-9;

        public Length UnitX { get; set; }
        public Length UnitY { get; set; }
        public Length UnitZ { get; set; }

        /// <summary>Number of the vertex in its solid.</summary>
        public int? Index { get; set; }

        public bool Equals(SenSolid3DPoint other) =>
            !(other is null) &&
            Math.Abs(this.UnitX.Meters - other.UnitX.Meters) <= Precision &&
            Math.Abs(this.UnitY.Meters - other.UnitY.Meters) <= Precision &&
            Math.Abs(this.UnitZ.Meters - other.UnitZ.Meters) <= Precision;

        public override bool Equals(object obj) => this.Equals(obj as SenSolid3DPoint);

        public override int GetHashCode() =>
            (Math.Round(this.UnitX.Meters, 6), Math.Round(this.UnitY.Meters, 6), Math.Round(this.UnitZ.Meters, 6)).GetHashCode();
    }

    /// <summary>An edge between two vertices; the same two vertices in either order are the same edge.</summary>
    public class SenSolid3DEdge : IEquatable<SenSolid3DEdge>
    {
        public SenSolid3DEdge(SenSolid3DPoint first, SenSolid3DPoint second)
        {
            this.Nodes = new[] { first, second };
        }

        public IReadOnlyList<SenSolid3DPoint> Nodes { get; }

        public bool Equals(SenSolid3DEdge other) =>
            !(other is null) &&
            ((Equals(this.Nodes[0], other.Nodes[0]) && Equals(this.Nodes[1], other.Nodes[1])) ||
             (Equals(this.Nodes[0], other.Nodes[1]) && Equals(this.Nodes[1], other.Nodes[0])));

        public override bool Equals(object obj) => this.Equals(obj as SenSolid3DEdge);

        public override int GetHashCode() => this.Nodes[0].GetHashCode() ^ this.Nodes[1].GetHashCode();
    }

    /// <summary>A plane: its outline and holes as polylines of edge numbers.</summary>
    public class SenSolid3DPlane
    {
        public IList<SenSolid3DPolyline> Polylines { get; set; } = new List<SenSolid3DPolyline>();
    }

    public class SenSolid3DPolyline
    {
        public IList<int> Edges { get; set; } = new List<int>();
    }

    public class SenSolid3DPointDictionaryValue
    {
        public SenSolid3DPointDictionaryValue(SenSolid3DPoint point, int index)
        {
            this.Point = point;
            this.Index = index;
        }

        public SenSolid3DPoint Point { get; }
        public int Index { get; }
    }

    public class SenSolid3DEdgeDictionaryValue
    {
        public SenSolid3DEdgeDictionaryValue(SenSolid3DEdge edge, int index)
        {
            this.Edge = edge;
            this.Index = index;
        }

        public SenSolid3DEdge Edge { get; }
        public int Index { get; }
    }

    /// <summary>Distinct vertices with their numbers, and the vertices in the order they were added.</summary>
    public class SenSolid3DPointMapData : Dictionary<SenSolid3DPoint, SenSolid3DPointDictionaryValue>
    {
        public IList<SenSolid3DPoint> KeysInOrder { get; } = new List<SenSolid3DPoint>();
    }

    /// <summary>Distinct edges with their numbers, and the edges in the order they were added.</summary>
    public class SenSolid3DEdgeMapData : Dictionary<SenSolid3DEdge, SenSolid3DEdgeDictionaryValue>
    {
        public IList<SenSolid3DEdge> KeysInOrder { get; } = new List<SenSolid3DEdge>();
    }
}
