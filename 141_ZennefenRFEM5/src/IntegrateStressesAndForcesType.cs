/*
 * Five integration kinds, from UnknownIntegration as 0 to FromIncludeObjects as 4, in declaration
 * order.
 */
namespace Zennefen.RFEM5
{
    public enum IntegrateStressesAndForcesType
    {
        UnknownIntegration,
        WithinCuboidQuadratic,
        WithinCuboidGeneral,
        WithinCylinder,
        FromIncludeObjects
    }
}
