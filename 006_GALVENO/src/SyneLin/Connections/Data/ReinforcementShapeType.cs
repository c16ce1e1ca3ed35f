/*
 * Lists the two shapes a reinforcement can have: L or U.
 */
namespace SyneLin.Connections.Data
{
    public enum ReinforcementShapeType
    {
        LShape,
        UShape
    }
}
