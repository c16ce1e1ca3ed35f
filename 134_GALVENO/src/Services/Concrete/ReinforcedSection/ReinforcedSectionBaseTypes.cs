namespace GALVENO.Services.Concrete.ReinforcedSection
{
    /// <summary>
    /// A point of a reinforced section (a point of a stirrup's outline, for instance).
    /// </summary>
    public interface IReinfSectPointBase
    {
    }

    /// <summary>
    /// The position of bars of a given type in a section.
    /// </summary>
    public interface IBarTypePos
    {
    }

    /// <summary>
    /// A vertex of the input of a section's outline or of a polyline.
    /// </summary>
    public interface IInputVertexBase
    {
    }

    /// <summary>
    /// A reinforcement bar of a section.
    /// </summary>
    public interface IReinfBarBase
    {
    }

    /// <summary>
    /// A group (layer) of reinforcement bars of a section.
    /// </summary>
    public interface IReinfBarsGroupBase
    {
    }
}
