/*
 * Chooses whether a weld size is given as throat or leg.
 */
namespace SyneLin.Connections.PDesign
{
    public enum WeldSizeTriangle
    {
        Throat,
        Leg
    }
}
