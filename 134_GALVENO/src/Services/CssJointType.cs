namespace GALVENO.Services
{
    /// <summary>
    /// Kind of a joint of a section: a monolithic joint, a construction joint between concretes of
    /// different times, or the place of a column connection in a slab (the joint parameters c and
    /// mi of EN 1992-1-1 6.2.5 and of the punching checks).
    /// </summary>
    public enum CssJointType
    {
        Monolithic,
        CornerColumn,
        PeripheralColumn,
        Internal,
        SupportingEdgeBeam
    }
}
