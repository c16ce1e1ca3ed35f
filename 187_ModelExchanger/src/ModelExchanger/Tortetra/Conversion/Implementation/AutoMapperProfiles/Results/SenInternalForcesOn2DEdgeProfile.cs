/*
 * Builds analysis-model 2D internal-force results from Tortetra edge result records through one
 * AutoMapper map that constructs each target object itself instead of assigning its members.
 * Before mapping, the caller must put a Dictionary<string, SurfaceEdge> under the context item
 * "InternalForcesOn2DEdgeMapping". Each record's Name selects a surface edge from that dictionary,
 * and the record's Index selects one of that edge's result positions.
 */
using System.Collections.Generic;
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Results;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Units;
using ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport;
using ModelExchanger.Tortetra.DataAccess.Models.Results.TwoD;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Results
{
	public sealed class SenInternalForcesOn2DEdgeProfile : Profile
	{
		public SenInternalForcesOn2DEdgeProfile()
		{
			// Every member listed below is ignored, so AutoMapper neither assigns nor reports them
			// after the constructor has run.
			CreateMap<SenInternalForcesOn2DEdge, ResultAnalysis2DInternalForces>()
				.ConstructUsing((source, context) =>
				{
					// A missing context item or a Name that is absent from the dictionary throws,
					// so every record name needs an entry.
					var resultMapping =
						((Dictionary<string, SurfaceEdge>) context.Items["InternalForcesOn2DEdgeMapping"])[
							source.Name];
					// The load case is fetched from the context by the record's LoadCase key. The
					// position index is read through .Value, so a result position whose Index is
					// null throws here.
					return new ResultAnalysis2DInternalForces(resultMapping.Member2D, resultMapping.Edge,
						(StructuralLoadCase) context.GetReferenceObject<StructuralLoadCase>(source.LoadCase),
						resultMapping.ResultPositions[source.Index].Index.Value,
						resultMapping.ResultPositions[source.Index].Section);
				})
				.ForMember(destination => destination.Member2D, options => { options.Ignore(); })
				.ForMember(destination => destination.Edge, options => { options.Ignore(); })
				.ForMember(destination => destination.CombinationKey, options => { options.Ignore(); })
				.ForMember(destination => destination.Section, options => { options.Ignore(); })
				.ForMember(destination => destination.Index, options => { options.Ignore(); })
				.ForMember(destination => destination.LoadCase, options => { options.Ignore(); })
				.ForMember(destination => destination.LoadCombination, options => { options.Ignore(); })
				;
		}
	}
}
