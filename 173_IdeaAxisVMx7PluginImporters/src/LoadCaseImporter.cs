/*
 * Turns a load identifier into a load case. Identifiers of the nonlinear-combination type are
 * looked up in the model's load-combination list and become a permanent, variable case in load
 * group 0, named with a "-nonlinear" suffix. All other identifiers are looked up in the load-case
 * list: their type is mapped through GetLoadType, and their group comes from the source case. The
 * name suffix lets a linear and a nonlinear case that come from the same source id coexist under
 * different names.
 */
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using System;
using IdeaAxisVMx7Plugin.Identifiers;
using PrideZa.BimApiLink.BimApi;
using ElroLia;
using SyneLin.OpenModel.Loading;

namespace IdeaAxisVMx7Plugin.Importers
{
    internal class LoadCaseImporter : AbstractImporter<IIdeaLoadCase>
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ideaaxisvmx7plugin.importers.loadcaseimporter");
        private readonly IElroLiaLoadCases elroLiaLoadCases;
        private readonly IElroLiaLoadCombinations elroLiaLoadCombinations;
        private readonly IElroLiaLoadGroups elroLiaLoadGroups;


        public LoadCaseImporter(IElroLiaModel elroLiaModel)
        {
            this.elroLiaLoadCases = elroLiaModel.LoadCases;
            this.elroLiaLoadCombinations = elroLiaModel.LoadCombinations;
            this.elroLiaLoadGroups = elroLiaModel.LoadGroups;
        }

        public override IIdeaLoadCase Create(Identifier<IIdeaLoadCase> identifier)
        {
            if (identifier is not LoadIdentifier loadIdentifier)
            {
                throw new ArgumentException("Parameter must be of type LoadIdentifier.", nameof(identifier));
            }

            // A nonlinear-combination id is a combination UID, not a load-case UID. The branch
            // must therefore be chosen before any lookup, or IndexOfUID would search the wrong
            // list.
            if (loadIdentifier.LoadCaseType == LoadCaseIdentifierType.NonlinearLoadCombination)
            {
                var idxNonlinearLoadCombination = this.elroLiaLoadCombinations.IndexOfUID[loadIdentifier.Id];
                var nameLoadCase = this.elroLiaLoadCombinations.Name[idxNonlinearLoadCombination];
                ideaLogger.LogDebug($"Creating load case from nonlinear combination with id: {loadIdentifier.Id} and name: {nameLoadCase}");

                // Group 0 matches the synthetic "Ungrouped" group that LoadGroupImporter creates
                // for id 0.
                var loadCaseType = new IdeaLoadCase(loadIdentifier)
                {
                    Name = nameLoadCase + "-nonlinear",
                    LoadType = LoadCaseType.NoNLoad,
                    Type = LoadCaseSubType.PERMANENT,
                    Variable = VariableType.VARIABLE,
                    LoadGroup = Get<IIdeaLoadGroup>(0),
                };

                return loadCaseType;
            }
            else
            {
                // This branch covers LinearLoadCase and every other non-combination identifier
                // type. All of them are read from the load-case list by UID.
                var idxLoadCase = this.elroLiaLoadCases.IndexOfUID[loadIdentifier.Id];
                var nameLoadCase = this.elroLiaLoadCases.Name[idxLoadCase];
                var converted = GetLoadType(this.elroLiaLoadCases.LoadCaseType[idxLoadCase]);
                var groupId = this.elroLiaLoadCases.GroupID[idxLoadCase];
                ideaLogger.LogDebug($"Creating load case with id: {loadIdentifier.Id} and name: {nameLoadCase}");

                var loadCaseType = new IdeaLoadCase(loadIdentifier)
                {
                    Name = nameLoadCase + (loadIdentifier.LoadCaseType == LoadCaseIdentifierType.LinearLoadCase ?   "" : "-nonlinear"),
                    LoadType = converted.loadCaseType,
                    Type = converted.loadCaseSubType,
                    Variable = converted.variableType,
                    LoadGroup = Get<IIdeaLoadGroup>(groupId),
                };

                return loadCaseType;
            }
        }

        /// <summary>
        /// Returns a tuple whose LoadType is NoNLoad in every case; only the subtype and the
        /// variable type differ. For example, S0 yields (NoNLoad, SNOW, LEAD). Unlisted types fall
        /// to the default, which gives the same result as G.
        /// </summary>
        private static (LoadCaseType loadCaseType, LoadCaseSubType loadCaseSubType, VariableType variableType) GetLoadType(ELoadCaseType axisLoadCaseType)
        {
            switch (axisLoadCaseType)
            {
                case ELoadCaseType.G:
                    return (LoadCaseType.NoNLoad, LoadCaseSubType.PERMANENT, VariableType.VARIABLE);
                case ELoadCaseType.S:
                    return (LoadCaseType.NoNLoad, LoadCaseSubType.SNOW, VariableType.VARIABLE);
                case ELoadCaseType.S0:
                    return (LoadCaseType.NoNLoad, LoadCaseSubType.SNOW, VariableType.LEAD);
                case ELoadCaseType.SL:
                    return (LoadCaseType.NoNLoad, LoadCaseSubType.SNOW, VariableType.VARIABLE);
                case ELoadCaseType.W:
                    return (LoadCaseType.NoNLoad, LoadCaseSubType.WIND, VariableType.VARIABLE);
                case ELoadCaseType.Q:
                    return (LoadCaseType.NoNLoad, LoadCaseSubType.SNOW, VariableType.MAIN);
                case ELoadCaseType.CMT:
                case ELoadCaseType.CQC:
                    return (LoadCaseType.NoNLoad, LoadCaseSubType.OTHER, VariableType.VARIABLE);
                default:
                    return (LoadCaseType.NoNLoad, LoadCaseSubType.PERMANENT, VariableType.VARIABLE);
            }

        }
    }
}
