namespace GALVENO.GiCL2D
{
    /// <summary>
    /// A 2D path of the scenes (polylines of line and arc segments). Only the type is named so far:
    /// the connection checks keep the effective areas of a concrete block as paths
    /// (ConcreteBlockStressData.AeffShapes, 178); its members come with the scene parts that use them.
    /// </summary>
    public partial class Path2D
    {
    }
}
