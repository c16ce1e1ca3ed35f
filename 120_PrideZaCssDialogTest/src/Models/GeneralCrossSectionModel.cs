/*
 * General cross-section model whose shape is one fixed ShapeSteelGcss instance, exposed through
 * ShapeObj. The constructor sizes Materials to one slot per MaterialSlots entry, steel then bolt,
 * and stores the given GeneralCssWsData.
 */
using SyneLin.WsLibCssService;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;

namespace PrideZa.CssDialogTest.Models;

public class GeneralCrossSectionModel : AbstractCssModel
{
    public override ICssShape ShapeObj => Shape;

    public GeneralCssWsData WsData { get; set; }

    public ShapeSteelGcss Shape { get; } = new ShapeSteelGcss();

    /// <summary>
    /// A new array is built on every access, so callers can't change the slot list that other
    /// callers see.
    /// </summary>
    public static MaterialSlotType[] MaterialSlots => new[] { MaterialSlotType.Steel, MaterialSlotType.Bolt };

    public GeneralCrossSectionModel(GeneralCssWsData wsData)
    {
        Materials = new MaterialMprlData[MaterialSlots.Length];
        WsData = wsData;
    }

    protected override string GetDefaultName(CssStringFormatter formatter)
    {
        return PrideZa.Translation.Resources.General;
    }
}
