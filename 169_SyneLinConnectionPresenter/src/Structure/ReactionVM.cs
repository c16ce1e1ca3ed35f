using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using System;

namespace SyneLin.ConnectionPresenter.Structure;

/// <summary>
/// Represents the ReactionVM class.
/// </summary>
public class ReactionVM : IModelItem
{
    /// <summary> Gets or sets the support associated with this reaction. </summary>
    public IPointSupportNode Support { get; set; }
    /// <summary> Gets or sets the reactions associated with this support. </summary>
    public float[] Reactions { get; set; }
    /// <summary>
    /// Only Support and Reactions hold data. Every other IModelItem member throws, including Id and
    /// Name, so generic code must not read them.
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
