using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using System;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Interface for weld.
    /// </summary>
    public interface IWeld : IConnectionPart, IEquatable<IWeld>
    {
    }
}
