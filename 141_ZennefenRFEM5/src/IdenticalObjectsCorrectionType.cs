/*
 * Two correction kinds, DeleteUnusedType as 0 and UniteType as 1, in declaration order.
 */
namespace Zennefen.RFEM5
{
    public enum IdenticalObjectsCorrectionType
    {
        DeleteUnusedType,
        UniteType
    }
}
