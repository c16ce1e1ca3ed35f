using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using System;

namespace SyneLin.ConnectionPresenter.Structure;

/// <summary>
/// Represents a member zone.
/// </summary>
public class MemberZoneVM : IModelItem
{
    /// <summary> The ID of the member zone. </summary>
    private int zoneId;

    /// <summary>
    /// Initializes a new instance of the MemberZoneVM class.
    /// </summary>
    /// <param name="zoneId">The ID of the member zone.</param>
    /// <param name="dm">The design member associated with the member zone.</param>
    /// <param name="begRelPos">The relative position of the member zone's start.</param>
    /// <param name="endRelPos">The relative position of the member zone's end.</param>
    public MemberZoneVM(int zoneId, IDesignMember dm, double begRelPos, double endRelPos)
    {
        // The positions are stored unchecked. Nothing here keeps them in order or inside any
        // range.
        this.zoneId = zoneId;
        this.dm = dm;
        this.begRelPos = begRelPos;
        this.endRelPos = endRelPos;
        this.Name = string.Empty;
    }

    /// <summary> The design member that the zone is associated with. </summary>
    public IDesignMember DesignMember { get => dm; }

    /// <summary> The relative position of the zone's end. </summary>
    public double EndRelPos { get => endRelPos; }

    /// <summary> The relative position of the zone's start. </summary>
    public double StartRelPos { get => begRelPos; }
    
    /// <summary> The container ID. </summary>
    public Guid ContainerID => throw new NotImplementedException();

    /// <summary>
    /// Id returns the zone ID given to the constructor; setting it throws.
    /// </summary>
    public int Id { get => zoneId; set => throw new NotImplementedException(); }

    /// <summary>
    /// Name starts empty rather than null and is the only member of this class that can be changed
    /// after construction.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// The remaining IModelItem members throw, so code that sorts or notifies these items cannot
    /// use them.
    /// </summary>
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

    #region private attributes

    private double begRelPos;
    private double endRelPos;
    private IDesignMember dm;

    #endregion
}
