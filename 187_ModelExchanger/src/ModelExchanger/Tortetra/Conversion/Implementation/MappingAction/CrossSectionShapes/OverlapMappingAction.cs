/*
 * Adjusts a mapped composite profile using only the destination. When any polygon definition has a
 * Steel material, every polygon with another material type gets Overlap 254. If no polygon is
 * steel, no Overlap is changed.
 */
using AutoMapper;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.AnalysisDataModel.Subtypes.CrossSectionShape;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.CrossSectionShape;
using System.Linq;

namespace ModelExchanger.Tortetra.Conversion.Implementation.MappingAction.CrossSectionShapes
{
    public sealed class OverlapMappingAction : IMappingAction<CompositeProfileDefinition, SenCompositeProfileDefinition>
    {
        public void Process(CompositeProfileDefinition source, SenCompositeProfileDefinition destination, ResolutionContext context)
        {
            if (destination.PolygonDefinitions.Any(item => item.Material.Type == MaterialType.Steel))
            {
                foreach (var polygon in destination.PolygonDefinitions.Where(polygon => polygon.Material.Type != MaterialType.Steel))
                {
                    //It must be done after all CWPolygon's were added and Steel CWPolygon was processed.
                    polygon.Overlap = 254;
                }
            }
        }
    }
}
