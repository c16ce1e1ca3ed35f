using System;
using System.Collections.Generic;
using System.Linq;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace DataModelDataAccess
{
    /// <summary>
    /// The structure model of the outside analysis program as it is read from or written to it: its
    /// objects in the order they were added, and the results that came with it.
    /// </summary>
    public class SenModel
    {
        private readonly List<ISenObject> objects = new List<ISenObject>();

        public IReadOnlyList<ISenObject> AllObjects => this.objects;

        public IEnumerable<SenSubsoil> Subsoils => this.objects.OfType<SenSubsoil>();

        /// <summary>Results the program computed for this model.</summary>
        public List<ISenResult> Results { get; } = new List<ISenResult>();

        /// <summary>About the model; null until set.</summary>
        public SenModelInformation ModelInformation { get; set; }

        public void Add(params ISenObject[] items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            this.objects.AddRange(items.Where(item => item != null));
        }
    }

    public class SenModelInformation
    {
        /// <summary>The coordinate system the analysis model was in before it was moved to global coordinates.</summary>
        public LocalCoordinateSystem? OriginalLocalCoordinateSystem { get; set; }
    }
}

namespace DataModelDataAccess.Subtypes
{
    /// <summary>A named point in meters.</summary>
    public class SenCoordinate
    {
        public string Name { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    public class SenCoordinateCurve
    {
        public CurveGeometricalShape GeometricalShape { get; set; }
        public List<SenCoordinate> Nodes { get; set; } = new List<SenCoordinate>();
    }

    /// <summary>A curve through nodes of the model.</summary>
    public class Curve
    {
        public CurveGeometricalShape GeometricalShape { get; set; }
        public List<SenStructuralPointConnection> Nodes { get; set; } = new List<SenStructuralPointConnection>();
        public SenStructuralPointConnection NodeStart { get; set; }
        public SenStructuralPointConnection NodeEnd { get; set; }
    }
}

namespace DataModelDataAccess.Interfaces
{
    /// <summary>Refers to an edge of a surface by its one-based number.</summary>
    public interface IHasSenEdgeIndex
    {
        int Edge { get; set; }
    }

    /// <summary>Where on a beam a point action sits: one number, relative or in meters.</summary>
    public interface IHasSenPointStructuralActionOnBeam
    {
        Origin Origin { get; set; }
        Extent Extent { get; set; }
        CoordinateDefinition CoordinateDefinition { get; set; }
        int Repeat { get; set; }
        double Position { get; set; }
        double DeltaX { get; set; }
    }

    /// <summary>The local coordinate system of a member: its type, rotation (radians) and vector (meters).</summary>
    public interface IHasLCSAdjustment<T> where T : struct, Enum
    {
        T LCSType { get; set; }
        double LCSRotation { get; set; }
        double LCSVectX { get; set; }
        double LCSVectY { get; set; }
        double LCSVectZ { get; set; }
    }

    /// <summary>A start and end point on a curve: relative, or in meters.</summary>
    public interface IHasSenCoordinateDefinition
    {
        CoordinateDefinition CoordinateDefinition { get; set; }
        double StartPoint { get; set; }
        double EndPoint { get; set; }
    }
}
