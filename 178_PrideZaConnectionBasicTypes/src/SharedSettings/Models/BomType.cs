/*
 * Groups four report option enums, each numbered from zero. The default of BomType,
 * ExplanationsType and FormulasType is therefore Disabled, and the default of ColoursType is
 * BlackAndWhite.
 */
namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public enum BomType
    {
        Disabled,
        Table,
        Drawings
    }

    public enum ColoursType
    {
        BlackAndWhite,
        FullColour
    }

    public enum ExplanationsType
    {
        Disabled,
        AfterEachTable,
        SummarizedInOneTable
    }

    public enum FormulasType
    {
        Disabled,
        Extreme,
        All
    }
}
