/*
 * Configures AutoMapper conversion in both directions between ArbitraryDefinitionSegment and
 * SenArbitraryDefinitionSegment. The begin and end cross-section members are not copied; each is
 * looked up by name in the mapping context. The forward map looks them up through GetSenCss and
 * the reverse map through GetCoreCss.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes;
using System;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Structure
{
	public class SenArbitraryDefinitionSegmentProfile : Profile
	{
		public SenArbitraryDefinitionSegmentProfile ()
		{
			this
				.CreateMap <ArbitraryDefinitionSegment, SenArbitraryDefinitionSegment> ()
				.ForMember ( destinationMember: destinationMember => destinationMember.CrossSectionBegin, memberOptions: opt =>
				{
					opt.MapFrom <SenStructuralCrossSection> (
						( source, dest, member, ctx ) =>
						{
							// The null-conditional access passes a null name instead of throwing
							// when the segment has no begin cross section.
							return this.GetSenCss ( ( source.CrossSectionBegin )?.Name, ctx );
						} );
				} )
				.ForMember ( destinationMember: destinationMember => destinationMember.CrossSectionEnd, memberOptions: opt =>
				{
					opt.MapFrom <SenStructuralCrossSection> (
						( source, dest, member, ctx ) =>
						{
							return this.GetSenCss ( ( source.CrossSectionEnd )?.Name, ctx );
						} );
				} )
				.ReverseMap ()
				.ForMember ( destinationMember: destinationMember => destinationMember.CrossSectionBegin, memberOptions: opt =>
				{
					// After ReverseMap these members belong to ArbitraryDefinitionSegment, so the
					// source here is the SenArbitraryDefinitionSegment.
					opt.MapFrom <StructuralCrossSection> (
						( source, dest, member, ctx ) =>
						{
							return this.GetCoreCss ( ( source.CrossSectionBegin )?.Name, ctx );
						} );
				} )
				.ForMember ( destinationMember: destinationMember => destinationMember.CrossSectionEnd, memberOptions: opt =>
				{
					opt.MapFrom <StructuralCrossSection> (
						( source, dest, member, ctx ) =>
						{
							return this.GetCoreCss ( ( source.CrossSectionEnd )?.Name, ctx );
						} );
				} );
		}

		private SenStructuralCrossSection GetSenCss ( String name, ResolutionContext ctx )
		{
			// Unlike GetCoreCss, this does no blank-name check, so a null name goes straight to
			// the lookup.
			return ctx.SafeGetReferenceObject <SenStructuralCrossSection> ( name );
		}

		private StructuralCrossSection GetCoreCss ( String name, ResolutionContext ctx )
		{
			// A null, empty or whitespace name yields a null cross section before any lookup runs.
			if( String.IsNullOrWhiteSpace ( name ) )
				return null;
			return ctx.GetDerivedReferenceObject <StructuralCrossSection> ( name );
		}
	}
}
