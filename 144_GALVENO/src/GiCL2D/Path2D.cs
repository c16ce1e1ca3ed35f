namespace GALVENO.GiCL2D
{
    /// <summary>
    /// A 2D path (polylines of segments). Only the type is named yet: the effective areas of a
    /// concrete block (PrideZa.ConnectionBasicTypes.ConcreteBlockStressData.AeffShapes) are lists of it;
    /// its members come with the scene parts that draw and convert paths.
    /// </summary>
    public partial class Path2D
    {
    }
}
