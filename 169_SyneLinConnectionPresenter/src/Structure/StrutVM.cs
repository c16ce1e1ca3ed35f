using GALVENO.DataModel;
using GALVENO.Geometry3D;
using System;

namespace SyneLin.ConnectionPresenter.Structure;

/// <summary>
/// Represents the StrutVM class.
/// </summary>
public class StrutVM : IModelItem
{
    /// <summary>
    /// Initializes a new instance of the StrutVM class.
    /// </summary>
    /// <param name="geom">The polyline geometry of the StrutVM.</param>
    public StrutVM(IPolyLine3D geom)
    {
        // The geometry is fixed at construction. Origin can be set later to link the strut back to
        // the item it came from.
        this.Geometry = geom;
    }

    /// <summary>
    /// Gets the polyline geometry of the StrutVM.
    /// </summary>
    public IPolyLine3D Geometry { get; }

    /// <summary>
    /// Gets or sets the origin of the StrutVM.
    /// </summary>
    public IModelItem Origin { get; set; }

    /// <summary>
    /// Every member other than Geometry and Origin throws, including Id and Name.
    /// </summary>
    public Guid ContainerID => throw new NotImplementedException();

    public int Id { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

    public string Name { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

    public int CompareTo(object obj)
    {
        throw new NotImplementedException();
    }

    public void Modify()
    {
        throw new NotImplementedException();
    }

    public void NotifyAllChanges()
    {
        throw new NotImplementedException();
    }
}
