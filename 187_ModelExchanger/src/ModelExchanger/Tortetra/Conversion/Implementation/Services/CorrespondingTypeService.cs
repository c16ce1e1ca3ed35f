using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Helpers;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.Tortetra.Conversion.Contracts.Services;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Services
{
    /// <summary>
    /// Finds the analysis-model type for an outside-model type from the mapper's maps: a type that
    /// names its parent (a static AdmParentType) gets that; else the most general type mapped to it.
    /// A type nothing maps to gets the analysis-model type of the same name without "Sen".
    /// </summary>
    public sealed class CorrespondingTypeService : ICorrespondingTypeService
    {
        private readonly IConfigurationProvider configuration;

        public CorrespondingTypeService(IConfigurationProvider configuration)
        {
            this.configuration = Guard.IsNotNull(configuration, nameof(configuration));
        }

        public Type CorrespondingAdmTypeForSenType(Type senType)
        {
            var parent = senType.GetProperty("AdmParentType", BindingFlags.Public | BindingFlags.Static);
            if (parent != null && parent.PropertyType == typeof(Type))
            {
                return (Type)parent.GetValue(null);
            }

            var sources = this.configuration.GetAllTypeMaps()
                .Where(map => map.DestinationType == senType && !typeof(ISenObject).IsAssignableFrom(map.SourceType) && !map.SourceType.IsInterface)
                .Select(map => map.SourceType)
                .Distinct()
                .ToArray();
            var mostGeneral = sources.Where(candidate => sources.All(candidate.IsAssignableFrom)).ToArray();
            if (mostGeneral.Length == 1)
            {
                return mostGeneral[0];
            }

            if (sources.Length == 0 && senType.Name.StartsWith("Sen", StringComparison.Ordinal))
            {
                var admName = senType.Name.Substring(3);
                return typeof(IAnalysisObject).Assembly.GetLoadableTypes()
                    .FirstOrDefault(type => type.Name == admName && typeof(IAnalysisObject).IsAssignableFrom(type) &&
                                            type.Namespace != null && type.Namespace.StartsWith(typeof(IAnalysisObject).Namespace, StringComparison.Ordinal));
            }

            return null;
        }
    }
}
