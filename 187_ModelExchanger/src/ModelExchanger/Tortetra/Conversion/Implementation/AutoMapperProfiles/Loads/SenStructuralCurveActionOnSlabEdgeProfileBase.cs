/*
 * Base for AutoMapper profiles that turn force and moment edge curve actions into analysis-model
 * edge references and second load values. Derived profiles call the protected helpers from their
 * mappings and pass the ResolutionContext, which resolves surfaces, edges, openings and regions by
 * name. Force and moment sources get the same helper shapes through paired overloads.
 */
using AutoMapper;
using CSInfrastructure.Converters;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Curves;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public abstract class SenStructuralCurveActionOnSlabEdgeProfileBase : Profile
    {
        protected readonly EdgeIndexConverter converterToSen = new(x => ++x, -1);

        protected CurveStructuralReferenceOnEdge CreateReference(SenStructuralCurveActionOnSlabEdge source, ResolutionContext ctx)
            => CreateReference(source.InternalEdge, source.Surface, source.Edge, ctx);

        /// <summary>
        /// Openings and regions are found by name, and the source edge number is passed through as
        /// is, unlike the surface case below, which shifts it.
        /// </summary>
        protected CurveStructuralReferenceOnOpeningEdge CreateReferenceOpening(SenStructuralCurveActionOnSlabEdge source, ResolutionContext ctx)
        {
            var opening = ctx.GetReferenceObject<StructuralSurfaceMemberOpening>(source.Opening.Name);
            return new(opening, source.Edge);
        }

        protected CurveStructuralReferenceOnOpeningEdge CreateReferenceOpening(SenStructuralCurveActionMomentOnSlabEdge source, ResolutionContext ctx)
        {
            var opening = ctx.GetReferenceObject<StructuralSurfaceMemberOpening>(source.Opening.Name);
            return new (opening, source.Edge);
        }

        protected CurveStructuralReferenceOnSubregionEdge CreateReferenceRegion(SenStructuralCurveActionOnSlabEdge source, ResolutionContext ctx)
        {
            var region = ctx.GetReferenceObject<StructuralSurfaceMemberRegion>(source.Region.Name);
            return new (region, source.Edge);
        }

        protected CurveStructuralReferenceOnSubregionEdge CreateReferenceRegion(SenStructuralCurveActionMomentOnSlabEdge source, ResolutionContext ctx)
        {
            var region = ctx.GetReferenceObject<StructuralSurfaceMemberRegion>(source.Region.Name);
            return new (region, source.Edge);
        }

        protected CurveStructuralReferenceOnEdge CreateReference(SenStructuralCurveActionMomentOnSlabEdge source, ResolutionContext ctx)
            => CreateReference(source.InternalEdge, source.Surface, source.Edge, ctx);

        /// <summary>
        /// An internal edge, when given, takes precedence: the reference names the edge's own 2D
        /// member and the edge object itself. Otherwise the surface is resolved by name and the
        /// edge number is shifted down by one, so source edge 3 becomes index 2.
        /// </summary>
        private CurveStructuralReferenceOnEdge CreateReference(SenStructuralCurveEdge? edge, SenStructuralSurfaceMember surface,
            int edgeIndex, ResolutionContext ctx)
        {
            if (edge != null)
            {
                return new CurveStructuralReferenceOnEdge(ctx.GetReferenceObject<StructuralSurfaceMember>(edge.Member2D.Name), ctx.GetReferenceObject<StructuralCurveEdge>(edge.Name));
            }

            var analysisMember = ctx.GetReferenceObject<StructuralSurfaceMember>(surface.Name);
            return new CurveStructuralReferenceOnEdge(analysisMember, edgeIndex - 1);
        }

        /// <summary>
        /// Gives the second value of a force line load in N/m. A null source gives 0. A non-uniform
        /// distribution gives Value2, or 0 if Value2 is unset. A uniform distribution repeats
        /// Value1, so a uniform 5 kN/m load yields 5000.
        /// </summary>
        public static double ReadValue2(StructuralCurveActionAbstract<ActionDirection, ForcePerLength>? source) => source == null ? 0 :
            source.Distribution != CurveDistribution.Uniform ?
                source.Value2?.NewtonsPerMeter ?? 0 :
                source.Value1.NewtonsPerMeter;

        /// <summary>
        /// Applies the same rule to moment line loads, read in newton-meters per meter.
        /// </summary>
        public static double ReadValue2(StructuralCurveActionAbstract<MomentDirection, TorquePerLength>? source) => source == null ? 0 :
            source.Distribution != CurveDistribution.Uniform ?
                source.Value2?.NewtonMetersPerMeter ?? 0 :
                source.Value1.NewtonMetersPerMeter;
    }
}
