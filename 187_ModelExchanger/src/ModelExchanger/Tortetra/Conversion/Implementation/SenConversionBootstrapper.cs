using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CSInfrastructure.Helpers;
using CSInfrastructure.Mappers;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Contracts;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.Services;
using ModelExchanger.Tortetra.Conversion.Contracts;
using ModelExchanger.Tortetra.Conversion.Implementation.ImportExportUtils;
using ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport;
using ModelExchanger.Tortetra.Conversion.Implementation.Services;
using ModelExchanger.Tortetra.DataAccess.Implementation;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using Tortetra.Conversion.Contracts;
using IObjectMapper = CSInfrastructure.Mappers.IObjectMapper;

namespace ModelExchanger.Tortetra.Conversion.Implementation
{
    /// <summary>
    /// Puts the conversion together: one AutoMapper configuration of all conversion profiles, and
    /// the export (outside model to analysis model, with results) and import services over it.
    /// Each created service has its own reference dictionary.
    /// </summary>
    public sealed class SenConversionBootstrapper
    {
        private static readonly string[] ProfileNamespaces =
        {
            "ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles",
            "Tortetra.Conversion.Implementation.AutoMapperProfiles"
        };

        private readonly IMaterialNameService materialNameService = new MaterialNameService();
        private readonly IAnalysisModelService modelService = new AnalysisModelService();
        private readonly IDependsOnAttributeHelper dependsOnAttributeHelper = new DependsOnAttributeHelper();
        private readonly IAnalysisModelLocalCoordinateSystemTransformationService lcsTransformationService = new AnalysisModelLocalCoordinateSystemTransformationService();

        public SenConversionBootstrapper()
        {
            // The first configuration tells which maps there are; the second adds, for each of
            // them, the map to the model's object interface, so that an object can be mapped
            // knowing only which model it goes to.
            var plain = this.CreateConfiguration(cfg => { });
            var interfaceMaps = InterfaceMaps(plain.GetAllTypeMaps()).ToArray();
            this.Configuration = this.CreateConfiguration(cfg =>
            {
                foreach (var (source, target, concrete) in interfaceMaps)
                {
                    cfg.CreateMap(source, target).As(concrete);
                }
            });
            this.Mapper = this.Configuration.CreateMapper();
        }

        public MapperConfiguration Configuration { get; }

        public IMapper Mapper { get; }

        public IAnalysisModelService ModelService => this.modelService;

        public IObjectMapper CreateObjectMapper() => new SenAutoMapperWrapper(this.Mapper, new ReferenceDictionary());

        public ISenExport CreateExport()
        {
            var objectMapper = this.CreateObjectMapper();
            return new SenExport(objectMapper,
                                 this.dependsOnAttributeHelper,
                                 this.modelService,
                                 new SenModelColorService(),
                                 this.lcsTransformationService,
                                 new AreaCalculationService(),
                                 new LengthCalculationService(),
                                 this.CreateResultsExport(objectMapper));
        }

        public ISenImport CreateImport()
        {
            return new SenImport(this.CreateObjectMapper(),
                                 this.dependsOnAttributeHelper,
                                 new SenInternalNodesHelper(),
                                 new CorrespondingTypeService(this.Configuration),
                                 this.lcsTransformationService,
                                 this.modelService);
        }

        public ISenResultsExport CreateResultsExport(IObjectMapper objectMapper)
        {
            var edgeMapping = new EdgeMappingStrategyService(new EdgeMappingForLineService(), new EdgeMappingForCircle3PointsService(), new EdgeMappingDefaultService());
            var sectionCalculation = new SectionCalculationStrategyService(new SectionCalculationOnLineService(), new SectionCalculationOnCircleService());
            var preProcessor = new SenResultExportPreProcessor(
                new FemToAdmSurfaceEdgeMapper(
                    new FemEdgeListToLookupByNameConverter(),
                    new IndividualFemToAdmSurfaceEdgeMapper(
                        new SurfaceEdgeMappingService(edgeMapping, new SurfaceEccentricityRepositionService()),
                        new Member2DNameExtractionService())),
                new MultipleResultPositionSetter(new SingleResultPositionSetter(sectionCalculation)),
                new SenInternalForcesOn2DEdgeFilterSort(),
                new SenResultResultsOnUnmappedEdgesRemover(),
                new ResultIndexPreprocessor());
            return new SenResultExport(objectMapper, this.modelService, preProcessor);
        }

        private MapperConfiguration CreateConfiguration(Action<IMapperConfigurationExpression> more)
        {
            return new MapperConfiguration(cfg =>
            {
                // Objects are made empty and filled member by member; a constructor would map the
                // objects an object refers to as new copies instead of finding them by name.
                cfg.DisableConstructorMapping();
                foreach (var profileType in ProfileTypes())
                {
                    cfg.AddProfile(this.CreateProfile(profileType));
                }

                more(cfg);
            });
        }

        private static IEnumerable<Type> ProfileTypes()
        {
            return typeof(SenConversionBootstrapper).Assembly.GetLoadableTypes()
                .Where(type => typeof(Profile).IsAssignableFrom(type) && !type.IsAbstract && type.Namespace != null &&
                               ProfileNamespaces.Any(name => type.Namespace == name || type.Namespace.StartsWith(name + ".", StringComparison.Ordinal)))
                .OrderBy(type => type.FullName, StringComparer.Ordinal);
        }

        private Profile CreateProfile(Type profileType)
        {
            var withService = profileType.GetConstructor(new[] { typeof(IMaterialNameService) });
            return withService != null
                ? (Profile)withService.Invoke(new object[] { this.materialNameService })
                : (Profile)Activator.CreateInstance(profileType);
        }

        /// <summary>
        /// For each mapped type, the interface of the model it is mapped to, with the most general
        /// type it is mapped to in that model.
        /// </summary>
        private static IEnumerable<(Type source, Type target, Type concrete)> InterfaceMaps(IEnumerable<TypeMap> typeMaps)
        {
            var targets = new[] { typeof(IResultAnalysisObject), typeof(IAnalysisObject), typeof(ISenObject) };
            return typeMaps
                .Where(map => !map.SourceType.IsInterface && !map.DestinationType.IsInterface)
                .Select(map => (source: map.SourceType, target: targets.FirstOrDefault(target => target.IsAssignableFrom(map.DestinationType)), concrete: map.DestinationType))
                .Where(map => map.target != null && !map.target.IsAssignableFrom(map.source))
                .GroupBy(map => (map.source, map.target))
                .Select(group =>
                {
                    var candidates = group.Select(map => map.concrete).Distinct().ToArray();
                    var mostGeneral = candidates.Where(candidate => candidates.All(candidate.IsAssignableFrom)).ToArray();
                    return mostGeneral.Length == 1 ? (group.Key.source, group.Key.target, mostGeneral[0]) : (null, null, null);
                })
                .Where(map => map.Item1 != null);
        }
    }
}
