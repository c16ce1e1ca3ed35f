/*
 * Weld load kinds with explicit values: Shear 0, Normal 1, Inhereted 2.
 */
namespace SyneLin.Connections.PDesign
{
    public enum WeldLoadType
    {
        Shear = 0,
        Normal = 1, 
        Inhereted = 2
    }
}
