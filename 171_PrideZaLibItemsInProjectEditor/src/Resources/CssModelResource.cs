/*
 * Builds the property-grid rows for a cross-section model whose shape has type T. The rows are a
 * name row, a shape-picker row, one material row per non-rebar slot, and then the shape's own rows
 * scoped to the model's Shape. Picking a named shape resolves its reference, replaces Shape, sets
 * Parent to the named entry and asks the grid to reload. Edits made through the scoped shape rows
 * work on a copy of Shape. On commit, Parent is kept when MirrorZ or MirrorY differs and cleared
 * otherwise, so only a mirror change keeps the link to the named parent.
 */
using System;
using System.Reflection;
using System.Windows;
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService;
using PrideZa.CssDialogService.Models;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using PrideZa.LibItemsInProjectEditor.Conversion;
using PrideZa.LibItemsInProjectEditor.ConversionWsLib;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.Mapping;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
    /// <summary>
    /// Css models resources
    /// </summary>
    internal class CssModelResource<T> : AbstractCssModelResource<CssModel<T>>, IPropertyGridResource<CssModel<T>>
        where T : ICssShape
    {
        /// <summary>
        /// Turns the picked entry's Ref into a resolved shape plus its named entry inside
        /// ShapeSetter.
        /// </summary>
        private readonly ICssRefResolver _cssRefResolver;

        /// <summary>
        /// Supplies the shape-specific rows, which receive a builder scoped to Shape rather than to
        /// the whole model.
        /// </summary>
        private readonly ICssShapeResource<T> _cssShapeResource;

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("libitemsonprojecteditor.cssmodelresource");

        public CssModelResource(
            ICssShapeResource<T> cssShapeResource,
            ICssRefResolver cssRefResolver)
        {
            _cssShapeResource = cssShapeResource;
            _cssRefResolver = cssRefResolver;
        }

        /// <summary>
        /// Creates the configuration for datagrid
        /// </summary>
        /// <param name="builder">Input data</param>
        public void Setup(PGBuilder<CssModel<T>> builder, IPropertyGridRepository repository)
        {
            // The row displays Name but writes into UserName, so the shown and stored members
            // differ.
            builder
                .AddProperty(x => x.Name, "")
                .WithSetter((x, val) => x.UserName = (string)val)
                .WithGroup(SharedCssModelResource.GeneralGroup)
                .WithName(() => Properties.Resources.CssName)
                .WithTooltip(() => Properties.Resources.CssNameTT);

            // The getter builds a new ShapeControlValue on every read, taking the dialog inputs
            // (shape id, form code, source) from the current Shape and the value from the current
            // Parent.
            builder
                .AddProperty(x => new ShapeControlValue() { DialogInputs = new ShapeControlValue.ShapeDialogInputs() { CustomShapeGuid = ShapeId.GetId(x.Shape), FormCode = GetFormCode(), Source = GetCssShapeSource(x.Shape) }, Value = x.Parent }, "")
                .WithSetter((instance, value) => ShapeSetter(instance, (ShapeControlValue)value))
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(() => Properties.Resources.Shape)
                .WithTooltip(() => Properties.Resources.Shape);

            MaterialSlotType[] types = CssModel<T>.MaterialSlots;
            string cssType = typeof(T).Name;
            for (int i = 0; i < types.Length; i++)
            {
                // The for-loop variable i is one shared variable, so lambdas capturing it would
                // all see its final value (types.Length) and index out of range; j gives each
                // iteration its own copy.
                int j = i;
                MaterialSlotType slotType = types[i];
                if (slotType != MaterialSlotType.Rebar)
                {
                    // The key joins the shape type name and the slot index, e.g. index 1 gives
                    // "cssmodel_<T name>_materials_1", so rows stay distinct across slots and
                    // shape types.
                    builder
                        .AddProperty($"cssmodel_{cssType}_materials_{j}", x => x.Materials[j], (x, v) => x.Materials[j] = v)
                        .WithGetter(x => x.Materials[j])
                        .WithGroup(SharedCssModelResource.MaterialGroup)
                        .WithParameter(MaterialHandlerHelpers.SlotTypeParameter, slotType)
                        .WithName(() =>
                        {
                            return slotType switch
                            {
                                MaterialSlotType.Steel => Properties.Resources.Steel,
                                MaterialSlotType.Concrete => Properties.Resources.Concrete,
                                MaterialSlotType.Timber => Properties.Resources.Timber,
                                MaterialSlotType.Rebar => Properties.Resources.Steel,
                                _ => null,
                            };
                        })
                        .WithTooltip(() => slotType == MaterialSlotType.Steel ? Properties.Resources.SteelMaterial : default);
                }
            }

            // The scoped getter hands the shape rows a copy of Shape cast to T, and the setter
            // receives the edited copy as y, so the model changes only through this callback.
            _cssShapeResource.Setup(builder.ScopeTo(x => x.Shape, x => (T)x.Shape.Copy(), (x, y) =>
            {
                // A change to either mirror flag keeps Parent, even if other properties changed in
                // the same edit.
                if (IsShapePropertyChanged(x.Shape, y, "MirrorZ") ||
                    IsShapePropertyChanged(x.Shape, y, "MirrorY"))
                {
                    x.Shape = y;
                }
                else
                {
                    // Any other geometry edit detaches the model from its named parent before the
                    // edited shape is stored.
                    x.Parent = default;
                    x.Shape = y;
                }
            }));
            // Resource types that also implement the extended interface get a second Setup call
            // with the unscoped model builder.
            if (_cssShapeResource is ICssShapeResourceEx<T> cssShapeResource)
            {
                cssShapeResource.Setup(builder);
            }
        }

        /// <summary>
        /// Returns Reload only after Parent and Shape are both replaced; a null picked value or a
        /// null resolve result returns default and leaves the model unchanged.
        /// </summary>
        SetResult ShapeSetter(CssModel<T> model, ShapeControlValue shapeControlValue)
        {
            ideaLogger.LogDebug($"ShapeSetter: Value {shapeControlValue.Value?.Name} {shapeControlValue.Value?.Ref}");
            if (shapeControlValue.Value is not null)
            {
                // Blocks until the asynchronous resolve finishes.
                var result = _cssRefResolver.Resolve(shapeControlValue.Value.Ref).GetResultFromAwaiterOnNonUiThread();
                if (result != null)
                {
                    T shape;
                    // A resolved shape of another type is logged and throws before Parent or Shape
                    // is assigned, so the model stays untouched.
                    if (result.Value.Shape is T)
                    {
                        shape = (T)result.Value.Shape;
                    }
                    else
                    {
                        ideaLogger.LogError($"Invalid shape type. Desired type {typeof(T)}");
                        throw new InvalidOperationException("Invalid shape type.");
                    }

                    model.Parent = result.Value.Named;
                    model.Shape = shape;

                    return SetResult.Reload;
                }                
            }

            return default;
        }

        /// <summary>
        /// Returns cssType of css shape type
        /// </summary>
        private static string GetFormCode()
        {
            // Falls back to an empty string when T has no mapped type.
            return MprlConvert.GetMprlCssType(typeof(T))?.ToString() ?? String.Empty;
        }

        /// <summary>
        /// Returns <see cref="CssShapeSource"/>
        /// </summary>
        private static CssShapeSource GetCssShapeSource(T obj)
        {
            // Falls back to Both when the shape's source cannot be determined.
            return MprlConvert.GetCssShapeSource(obj) ?? CssShapeSource.Both;
        }

        /// <summary>
        /// Checks if a specific property of two shapes has changed.
        /// </summary>
        /// <param name="originalShape">The original shape.</param>
        /// <param name="newShape">The new shape.</param>
        /// <param name="propertyName">The name of the property to check.</param>
        /// <returns>True if the property has changed; otherwise, false.</returns>
        private static bool IsShapePropertyChanged(object originalShape, object newShape, string propertyName)
        {
            // Properties are looked up on the runtime types, so derived shapes that declare the
            // property are found.
            var originalProperty = originalShape.GetType().GetProperty(propertyName);
            var newProperty = newShape.GetType().GetProperty(propertyName);

            if (originalProperty == null || newProperty == null)
            {
                // If one of the properties is not found, assume no change.
                return false;
            }

            var originalValue = originalProperty.GetValue(originalShape);
            var newValue = newProperty.GetValue(newShape);

            // object.Equals compares the boxed values by value, so two equal boxed flags count as
            // unchanged.
            return !Equals(originalValue, newValue);
        }
    }
}
