/*
 * Builds the order in which SEN object types are processed. It collects every public, concrete
 * class that implements ISenObject in the assembly that defines ISenObject. It then returns the
 * queue that the dependency helper builds from those types.
 */
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Helpers;
using ModelExchanger.Tortetra.Conversion.Contracts;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ImportExportUtils
{
    public class SenModelDependencyTreeService : ISenModelDependencyTreeService
    {
        private readonly IDependsOnAttributeHelper dependsOnAttributeHelper;

        public SenModelDependencyTreeService(IDependsOnAttributeHelper dependsOnAttributeHelper)
        {
            // The helper is required; a null argument fails here instead of in MakeTree.
            this.dependsOnAttributeHelper = Guard.IsNotNull(dependsOnAttributeHelper, nameof(dependsOnAttributeHelper));
        }

        public Queue<Type> MakeTree()
        {
            // Only types in the assembly that defines ISenObject are scanned, so implementations
            // in other assemblies are never queued.
            var allTypes = typeof(ISenObject).Assembly.GetLoadableTypes()
                .Where(x => x.IsVisible && typeof(ISenObject).IsAssignableFrom(x) && x.IsClass && !x.IsAbstract)
                .ToArray();

            Queue<Type> queueTypes = this.dependsOnAttributeHelper.GetTypeDependencyTree(allTypes);
            return queueTypes;
        }
    }
}
