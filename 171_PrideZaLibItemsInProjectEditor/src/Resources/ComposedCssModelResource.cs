/*
 * Builds the property grid for a composed cross-section model. It adds a name row, a shape-picker
 * row and one material row per steel or concrete slot, then hands the shape's own geometry rows to
 * the injected shape resource, scoped to the model's Shape. The picker and the scoped rows both
 * write model.Shape. The picker setter resolves the chosen reference, replaces the component and
 * subshape, and returns a reload result.
 */
using PrideZa.LibItemsInProjectEditor.Conversion;
using PrideZa.CssDialogService;
using PrideZa.CssDialogService.Models;
using PrideZa.Diagnostics.Checks;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Parameters;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using SyneLin.MprlModel;
using SyneLin.WsLibCssService;
using Properties = SyneLin.WsLibCssService.Properties;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ComposedCssModelResource<T, TComponent> : AbstractCssModelResource<ComposedCssModel<T, TComponent>>, IPropertyGridResource<ComposedCssModel<T, TComponent>>
  where T : ShapeComposed<TComponent>
  where TComponent : ICssShape
{
  private readonly ICssShapeResource<T> _cssShapeResource;
  private readonly ICssRefResolver _cssRefResolver;

  public ComposedCssModelResource(ICssShapeResource<T> cssShapeResource, ICssRefResolver cssRefResolver)
  {
    _cssShapeResource = cssShapeResource;
    _cssRefResolver = cssRefResolver;
  }

  public void Setup(PGBuilder<ComposedCssModel<T, TComponent>> builder, IPropertyGridRepository repository)
  {
    // The row displays Name but its setter writes UserName, so the two are not necessarily the
    // same value.
    builder.AddProperty(x => x.Name, "")
            .WithSetter((x, val) => x.UserName = (string)val)
            .WithGroup(SharedCssModelResource.GeneralGroup)
            .WithName(() => Properties.Resources.CssName)
            .WithTooltip(() => Properties.Resources.CssNameTT);

    // The getter builds a new ShapeControlValue on every read, carrying the dialog inputs
    // (component type id, form code, shape source) and the current Component as the value.
    builder.AddProperty(x => new ShapeControlValue()
    {
      DialogInputs = new ShapeControlValue.ShapeDialogInputs()
      {
        CustomShapeGuid = ShapeId.GetId(typeof(TComponent)),
        FormCode = GetFormCode(),
        Source = GetCssShapeSource(x.Shape)
      },
      Value = x.Component
    }, "")
      .WithSetter(
        (instance, value) => ShapeSetter(instance, (ShapeControlValue)value))
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => Properties.Resources.Shape)
      .WithTooltip(() => Properties.Resources.Shape);

    var slots = CssModel<T>.MaterialSlots;
    string cssModelName = typeof(T).Name;
    // Only Steel and Concrete slots get rows; any other slot type is skipped, so for slots [Steel,
    // X, Concrete] rows exist for indexes 0 and 2 only.
    for (int j = 0; j < slots.Length; j++)
    {
      var slotType = slots[j];
      // set all materials where we can programatically determine its type - steel, concrete
      if (slotType is MaterialSlotType.Steel or MaterialSlotType.Concrete)
      {
        // Copies j into a local because a C# for-loop variable is shared across iterations, and
        // capturing it would make every getter and setter use the final index.
        int materialIndex = j;
        builder.AddProperty(
            $"cssmodel_{cssModelName}_materials_{materialIndex}",
            x => x.Materials[materialIndex],
            (x, v) => x.Materials[materialIndex] = v)
          .WithGroup(SharedCssModelResource.MaterialGroup)
          .WithParameter(MaterialHandlerHelpers.SlotTypeParameter, slotType)
          .WithName(() => slotType == MaterialSlotType.Steel ? Properties.Resources.Steel : Properties.Resources.Concrete)
          .WithTooltip(() => slotType == MaterialSlotType.Steel ? Properties.Resources.SteelMaterial : null);
      }
    }

    // The scope's second callback clears the model's Parent and returns a copy of its Shape cast
    // to T; the third writes the edited shape back into the model.
    _cssShapeResource.Setup(builder.ScopeTo<T>(x => x.Shape, x =>
    {
      x.Parent = null;
      T newShape = (T)CssShapeExtension.Copy(x.Shape);
      return newShape;
    }, (x, y) => x.Shape = y));
  }
  private SetResult ShapeSetter(ComposedCssModel<T, TComponent> model, ShapeControlValue shapeControlValue)
  {
    var refValue = shapeControlValue.Value;

    // With no picked value, the model is left unchanged and the default SetResult is returned.
    if (refValue == null)
    {
      return default;
    }

    // Blocks on the asynchronous resolve; a null result again leaves the model untouched.
    var result = _cssRefResolver.Resolve(refValue.Ref).GetResultFromAwaiterOnNonUiThread();
    if (result == null)
    {
      return default;
    }

    model.Component = result.Value.Named;
    // A record `with` copy keeps the rest of the composed shape and swaps only Subshape before
    // casting back to T.
    model.Shape = (T)((ShapeComposed<TComponent>)model.Shape with { Subshape = (TComponent)result.Value.Shape });

    return SetResult.Reload;
  }

  private static string GetFormCode()
  {
    // Yields an empty string when TComponent has no matching form type.
    return MprlConvert.GetMprlCssType(typeof(TComponent))?.ToString() ?? string.Empty;
  }

  private static CssShapeSource GetCssShapeSource(T obj)
  {
    // Falls back to Both when no source can be derived from the shape.
    return MprlConvert.GetCssShapeSource(obj) ?? CssShapeSource.Both;
  }
}
