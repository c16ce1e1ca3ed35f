/*
 * Chooses a storage object for each structure-model item by testing its interfaces in a fixed
 * order, and hands any unmatched item to the base container factory.
 */
using System.Collections.Generic;
using GALVENO.DataModel;
using SyneLin.BriviDex;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using GALVENO.Geometry3D;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Topology;

namespace GALVENO.StructModel.Loading
{
    [BriviDexIgnoreClass]
    internal class StructModelObjectsStoragesFactory : ContainerStorageFactory<IStructureModel>
    {
        public StructModelObjectsStoragesFactory(IStructureModel container) : base(container) {}

        public override IItemStorage CreateStorage(IModelItem item)
        {
            // Analysable results go here only when they are neither load-case results nor result
            // combinations. An item that implements several of the tested interfaces gets the
            // storage of the first test it passes, so reordering these checks changes which
            // storage it gets.
            if (item is IAnalysableResults && !(item is ILoadCaseResults) && !(item is IResultCombination))
            {
                return new AnalysableResultsStorage();
            }
            if (item is ILoadCombinationResults)
            {
                return new LoadCombinationResultsStorage();
            }
            if (item is ILoadCase)
            {
                return new LoadCaseStorage();
            }
            if (item is ILoadCaseResults)
            {
                return new LoadCaseResultsStorage();
            }
            if (item is INodalDisplacementDefinition)
            {
                return new NodalDisplacementDefinitionStorage();
            }
            if (item is IMemberDisplacementDefinition)
            {
                return new MemberDisplacementDefinitionStorage();
            }

            // Items that match none of the tests above get whatever storage the base factory
            // makes.
            return base.CreateStorage(item);
        }

        /// <summary>
        /// Copies the base factory's storages into a new list and adds none of its own.
        /// </summary>
        public override IEnumerable<IItemStorage> CreateStorages()
        {
            List<IItemStorage> storages = new List<IItemStorage>();
            storages.AddRange(base.CreateStorages());
            return storages;
        }
    }
}
