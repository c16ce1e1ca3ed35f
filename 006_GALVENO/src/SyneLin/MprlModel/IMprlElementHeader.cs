/*
 * Describes an MPRL table's identity, grouping, unit system and type filters. It also maps
 * cross-section types onto MPRL shape types.
 */
namespace SyneLin.MprlModel
{
  using System;

  public class MprlTableProperties
  {
    public string Name { get; set; }

    /// <summary>
    /// UniqueTableId and the integer TableId are separate identifiers, and neither is derived from
    /// the other.
    /// </summary>
    public Guid UniqueTableId { get; set; }

    public int TableId { get; set; }

    public TableContainerType ContainerType { get; set; }

    public string GroupName { get; set; }

    public Guid TableGroupId { get; set; }

    public GALVENO.Units.EUnitSystem UnitSystem { get; set; }

    public GALVENO.CountryCode CountryCode { get; set; }

    /// <summary>
    /// The three type filters start at All rather than at their enums' zero values.
    /// </summary>
    public CssType CssType { get; set; } = CssType.All;

    public MaterialType MaterialType { get; set; } = MaterialType.All;

    public FastenerType FastenerType { get; set; } = FastenerType.All;
  }

  public static class CssTypeExtension
  {
    /// <summary>
    /// Maps each named cross-section type to the shape type of the same name.
    /// </summary>
    public static GALVENO.MPRL.ShapeTypes ToMprlShapeType(this CssType type)
    {
      GALVENO.MPRL.ShapeTypes output;
      switch (type)
      {
        case CssType.ISection: output = GALVENO.MPRL.ShapeTypes.ISection; break;
        case CssType.SquareHollow: output = GALVENO.MPRL.ShapeTypes.SquareHollow; break;
        case CssType.RectangularHollow: output = GALVENO.MPRL.ShapeTypes.RectangularHollow; break;
        case CssType.CircularHollow: output = GALVENO.MPRL.ShapeTypes.CircularHollow; break;
        case CssType.Angle: output = GALVENO.MPRL.ShapeTypes.Angle; break;
        case CssType.T: output = GALVENO.MPRL.ShapeTypes.T; break;
        case CssType.WideFlatPlate: output = GALVENO.MPRL.ShapeTypes.WideFlatPlate; break;
        case CssType.Rod: output = GALVENO.MPRL.ShapeTypes.Rod; break;
        // The default label shares its body with the All case, so any value not listed, including
        // a future one, maps to All.
        default:
        case CssType.All: output = GALVENO.MPRL.ShapeTypes.All; break;
      }

      return output;
    }
  }
}
