/*
 * Relation between welded plates, Rib (0) or Doubler (1).
 */
namespace SyneLin.Connections.PDesign
{
    public enum WeldPlatesRelation
    {
        Rib = 0,
        Doubler = 1
    }
}
