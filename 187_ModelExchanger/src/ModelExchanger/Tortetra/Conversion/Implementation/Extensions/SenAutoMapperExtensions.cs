/*
 * AutoMapper helpers used when mapping between the SEN and analysis data models. One configures a
 * member to be built as a constraint from two getters on the source. The other two resolve a
 * material reference in either direction: they translate the material name through the material
 * name service, then look the translated name up among the reference objects of the resolution
 * context.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.Services;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using System;
using ModelExchanger.AnalysisDataModel.Enums;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Extensions
{
    public static class SenAutoMapperExtensions
    {
        public static void MapConstraint<TSource, TDestination, TMember, TUnit>(this IMemberConfigurationExpression<TSource, TDestination, TMember> options,
            Func<TSource, ConstraintType> getConstraintTypeFunc,
            Func<TSource, TUnit> getStiffnessFunc)
            where TSource : ISenObject
            where TDestination : IAnalysisObject
            where TMember : Constraint<TUnit>
        {
            // Both getters run each time a source is mapped, and their results are wrapped in a
            // new Constraint<TUnit> rather than copied from any existing member value.
            options.MapFrom<Constraint<TUnit>>((src, dest, member, ctx) =>
            {
                var constraintType = getConstraintTypeFunc(src);
                var stiffness = getStiffnessFunc(src);
                return new Constraint<TUnit>(constraintType, stiffness);
            });
        }

        public static SenStructuralMaterial GetMaterialReferenceObject(
            this ResolutionContext context,
            StructuralMaterial material,
            IMaterialNameService materialNameService)
        {
            // The SEN name is built from both the name and the quality of the analysis material.
            var senMaterialName = materialNameService.GetSenMaterialNameFromAdmMaterial(material.Name, material.Quality);
            return context.GetReferenceObject<SenStructuralMaterial>(senMaterialName);
        }

        public static StructuralMaterial GetMaterialReferenceObject(
            this ResolutionContext context,
            SenStructuralMaterial material,
            IMaterialNameService materialNameService)
        {
            // This direction uses only the SEN material name; there is no separate quality to
            // pass.
            var admMaterialName = materialNameService.GetAdmMaterialNameFromSenMaterialName(material.Name);
            return context.GetReferenceObject<StructuralMaterial>(admMaterialName);
        }
    }
}
