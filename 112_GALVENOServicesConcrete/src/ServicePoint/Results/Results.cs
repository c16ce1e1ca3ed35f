/*
 * Shared result enums: layer side, direction type, calculated axis direction with negatives, and
 * groups of combination types.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public enum LayerResultType { NoSet, Upper, Lower };

    public enum TypeDirection { NoSet, MainDirection, UserDirection, SecondDirection, ConcreteVirtualStruct }

    public enum CalculatedDirection { DirectionY, DirectionZ, NegativeDirectionY, NegativeDirectionZ }

    /// <summary>
    /// NotDefined is the first member, so it is the default value zero.
    /// </summary>
    public enum CombinationTypeGroupe
    {
        NotDefined,
        All,
        ULS,
        SLS,
        Fundamental,
        Characteristic,
        Frequent,
        QuasiPermanent,
        GroupQCh,
        GroupQF,
        GroupChF,
    }
}
