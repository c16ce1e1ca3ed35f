using System.Collections.Generic;
using UnitsNet;

namespace ModelExchanger.Shared.Models.Interfaces
{
    /// <summary>A named point; lengths in any unit.</summary>
    public interface ICoordinate
    {
        string Name { get; }
        Length X { get; }
        Length Y { get; }
        Length Z { get; }
    }
}

namespace ModelExchanger.Shared.Models.Loads
{
    /// <summary>
    /// The load values of a free surface action, shared by the analysis model and the exchange
    /// models; <typeparamref name="TCoordinate"/> is the point type of the model that holds it.
    /// </summary>
    public abstract class StructuralSurfaceActionFreeLoadShared<TCoordinate>
    {
        /// <summary>Value in N/m² at the first point.</summary>
        public double Value { get; set; }
    }

    public class StructuralSurfaceActionFreeLoadSharedUniform<TCoordinate> : StructuralSurfaceActionFreeLoadShared<TCoordinate>
    {
    }

    public class StructuralSurfaceActionFreeLoadSharedOneDirection<TCoordinate> : StructuralSurfaceActionFreeLoadShared<TCoordinate>
    {
        /// <summary>Value in N/m² at the second point.</summary>
        public double Value2 { get; set; }
    }

    public class StructuralSurfaceActionFreeLoadSharedTwoDirections<TCoordinate> : StructuralSurfaceActionFreeLoadSharedOneDirection<TCoordinate>
    {
        /// <summary>Value in N/m² at the third point.</summary>
        public double Value3 { get; set; }
    }
}
