/*
 * Builds the property-grid rows for a general cross-section model: a name row, a shape picker
 * fixed to the custom source and the ShapeSteelGcss id, and an edit-button row carrying the
 * model's WsData. The picker's setter returns default without touching the model. The edit-button
 * setter copies WsData back only when it receives an EditButtonPropertyValue whose WsData is
 * non-null.
 */
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService;
using PrideZa.Diagnostics.Checks;
using PrideZa.LibItemsInProjectEditor.ConversionWsLib;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
    /// <summary>
    /// GeneralCrossSection model resource
    /// </summary>
    internal class GeneralCrossSectionResource : AbstractCssModelResource<GeneralCrossSectionModel>, IPropertyGridResource<GeneralCrossSectionModel>
    {
        /// <summary>
        /// Queried by name in GetCustomShape.
        /// </summary>
        private readonly IUserMprlDatabaseService _userMprlDatabaseService;

        public GeneralCrossSectionResource(
            IUserMprlDatabaseService userMprlDatabaseService)
        {
            _userMprlDatabaseService = userMprlDatabaseService;
        }

        /// <inheritdoc/>
        public void Setup(PGBuilder<GeneralCrossSectionModel> builder, IPropertyGridRepository repository)
        {
            // The row displays Name but writes UserName.
            builder
                .AddProperty(x => x.Name, "")
                .WithSetter((x, val) => x.UserName = (string)val)
                .WithGroup(SharedCssModelResource.GeneralGroup)
                .WithName(() => Properties.Resources.CssName)
                .WithTooltip(() => Properties.Resources.CssNameTT);

            // Unlike the typed resource, these dialog inputs do not depend on the model's shape,
            // so every read gives the same id and source and only Parent varies.
            builder
                .AddProperty(x => new ShapeControlValue() { DialogInputs = new ShapeControlValue.ShapeDialogInputs() { CustomShapeGuid = ShapeSteelGcss.Id, Source = CssShapeSource.Custom }, Value = x.Parent }, "")
                .WithSetter((instance, value) => ShapeSetter(instance, (ShapeControlValue)value))
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(() => Properties.Resources.Shape)
                .WithTooltip(() => Properties.Resources.Shape);

            // Each read wraps the current WsData in a new button value.
            builder
                .AddProperty(x => CreateEditButton(x), "")
                .WithSetter((instance, value) =>
                {
                    // A null value, a value of another type or a null WsData leaves the existing
                    // WsData in place.
                    if (value is not null)
                    {
                        if (value is EditButtonPropertyValue editButtonPropertyValue)
                        {
                            if (editButtonPropertyValue.WsData != null)
                            {                                            
                                instance.WsData = editButtonPropertyValue.WsData;
                            }
                        }
                    }
                })
                .WithName(() => Properties.Resources.GeneralRegionShape)
                .WithGroup(SharedCssModelResource.GeometryGroup);
        }

        /// <summary>
        /// Returns default without changing the model, whatever value is picked.
        /// </summary>
        SetResult ShapeSetter(GeneralCrossSectionModel model, ShapeControlValue shapeControlValue)
        {
            return default;            
        }

        private (ShapeSteelGcss, string) GetCustomShape(string name)
        {
            // Blocks until the name query completes.
            var namedShape = _userMprlDatabaseService.GcssQueryService.GetByName(name).GetResultOnNonUiThread();

            // A missing entry yields default, i.e. (null, null); a found entry yields (null, its
            // name), so the shape component is null in both cases.
            return namedShape == null ? default : (null, namedShape.Name);
        }

        private EditButtonPropertyValue CreateEditButton(GeneralCrossSectionModel model)
        {
            return new EditButtonPropertyValue { WsData = model.WsData };
        }
    }
}
