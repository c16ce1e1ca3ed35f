using System;
using System.Collections.Generic;
using System.Linq;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.Shared.Models.Interfaces;
using UnitsNet;

namespace ModelExchanger.AnalysisDataModel.Subtypes
{
    /// <summary>A named point that belongs to no model object (a vertex, a moved node).</summary>
    public class Coordinate : ICoordinate
    {
        public Coordinate(string name, Length x, Length y, Length z)
        {
            this.Name = name;
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public string Name { get; }
        public Length X { get; }
        public Length Y { get; }
        public Length Z { get; }
    }

    /// <summary>One curve through nodes; the shape says how the nodes are joined.</summary>
    public class Curve<T> where T : ICoordinate
    {
        public Curve(CurveGeometricalShape geometricalShape, IEnumerable<T> nodes)
        {
            this.GeometricalShape = geometricalShape;
            this.Nodes = (nodes ?? throw new ArgumentNullException(nameof(nodes))).ToArray();
        }

        public CurveGeometricalShape GeometricalShape { get; }

        public IReadOnlyList<T> Nodes { get; }

        public T NodeStart => this.Nodes.First();

        public T NodeEnd => this.Nodes.Last();
    }

    /// <summary>How a support or connection holds one degree of freedom.</summary>
    public class Constraint<T>
    {
        public Constraint(ConstraintType type, T stiffness)
        {
            this.Type = type;
            this.Stiffness = stiffness;
        }

        public ConstraintType Type { get; }

        /// <summary>Used when <see cref="Type"/> is flexible or nonlinear.</summary>
        public T Stiffness { get; }
    }

    /// <summary>A constraint that also has a limit (a force or moment it can carry).</summary>
    public class Constraint<TStiffness, TLimit> : Constraint<TStiffness>
    {
        public Constraint(ConstraintType type, TStiffness stiffness, TLimit limit) : base(type, stiffness)
        {
            this.Limit = limit;
        }

        public TLimit Limit { get; }
    }

    /// <summary>Adjusts the local coordinate system of a member: rotation and a direction vector.</summary>
    public class LCSAdjustment<T> where T : struct, Enum
    {
        public T LCS { get; set; }
        public Angle Rotation { get; set; }
        public Length? X { get; set; }
        public Length? Y { get; set; }
        public Length? Z { get; set; }
    }

    /// <summary>One load case of a combination with its factors.</summary>
    public class StructuralLoadCombinationData
    {
        public StructuralLoadCombinationData(Loads.StructuralLoadCase loadCase, double factor, double multiplier)
        {
            this.LoadCase = loadCase;
            this.Factor = factor;
            this.Multiplier = multiplier;
        }

        public Loads.StructuralLoadCase LoadCase { get; }
        public double Factor { get; }
        public double Multiplier { get; }
    }

    /// <summary>Soil under a surface support (Winkler springs).</summary>
    public class Subsoil
    {
        public string UniqueName { get; set; }
        public string Description { get; set; }
        /// <summary>Stiffness in MN/m³ in X, Y and Z.</summary>
        public double C1X { get; set; }
        public double C1Y { get; set; }
        public string C1Z { get; set; }
        public double C2X { get; set; }
        public double C2Y { get; set; }
    }

    /// <summary>A solid given by its vertices and the faces between them.</summary>
    public class BoundaryRepresentationGeometry
    {
        public BoundaryRepresentationGeometry(IReadOnlyList<ICoordinate> vertices, IReadOnlyList<Face> faces)
        {
            this.Vertices = vertices;
            this.Faces = faces;
        }

        public IReadOnlyList<ICoordinate> Vertices { get; }
        public IReadOnlyList<Face> Faces { get; }
    }

    /// <summary>A face: loops of vertex indexes, the first the outline, the others holes.</summary>
    public class Face
    {
        public Face(IReadOnlyList<IReadOnlyList<int>> loops)
        {
            this.Loops = loops;
        }

        public IReadOnlyList<IReadOnlyList<int>> Loops { get; }
    }

    /// <summary>A part of a varying member between two cross-sections.</summary>
    public class ArbitraryDefinitionSegment
    {
        public Libraries.StructuralCrossSection CrossSectionBegin { get; set; }
        public Libraries.StructuralCrossSection CrossSectionEnd { get; set; }
        /// <summary>Relative length of the segment (0..1).</summary>
        public double Span { get; set; }
    }
}

namespace ModelExchanger.AnalysisDataModel.Subtypes.CrossSectionShape
{
    /// <summary>A point of a cross-section outline.</summary>
    public class Point2D
    {
        public Point2D()
        {
        }

        public Point2D(Length y, Length z)
        {
            this.Y = y;
            this.Z = z;
        }

        public Length Y { get; set; }
        public Length Z { get; set; }
    }

    /// <summary>A cross-section made of polygons, each of its own material.</summary>
    public class CompositeProfileDefinition
    {
        public string Name { get; set; }
        public IReadOnlyList<PolygonDefinition> PolygonDefinitions { get; set; }
    }

    public class PolygonDefinition
    {
        public Libraries.StructuralMaterial Material { get; set; }
        public IReadOnlyList<Point2D> Points { get; set; }
    }
}

namespace ModelExchanger.AnalysisDataModel.Subtypes.Load
{
    /// <summary>The load values of a free surface action.</summary>
    public interface IStructuralSurfaceActionFreeLoad
    {
        double Value { get; }
    }

    public class StructuralSurfaceActionFreeLoadUniform : IStructuralSurfaceActionFreeLoad
    {
        public double Value { get; set; }
    }

    public class StructuralSurfaceActionFreeLoadOneDirection : IStructuralSurfaceActionFreeLoad
    {
        public double Value { get; set; }
        public double Value2 { get; set; }
    }

    public class StructuralSurfaceActionFreeLoadTwoDirections : IStructuralSurfaceActionFreeLoad
    {
        public double Value { get; set; }
        public double Value2 { get; set; }
        public double Value3 { get; set; }
    }
}
