/*
 * Keeps the storage's combination container consistent with the LoadCombinations lists of
 * sub-structure loadings. Ownership is a set of combination ids gathered from one given loading,
 * or from every loading in storage when none is given. GetCombinations and
 * GetSourceModelCombinations split the container into owned and unowned combinations, each ordered
 * by Id. The removal methods delete either a loading's combinations or unowned combinations made
 * only of sub-structure load cases. AdoptCombinations attaches those same sub-structure
 * combinations to a sole loading that has none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Helper methods for managing combinations attached to a sub-structure loading.
    /// </summary>
    public static class SubStructureCombinationTools
    {
        /// <summary>
        /// The owned id set is built immediately, but filtering and ordering are deferred, so the
        /// container's contents at enumeration time decide the result; a null storage or a missing
        /// container gives an empty sequence.
        /// </summary>
        public static IEnumerable<ICombiInput> GetCombinations(IContainerStorage storage, ISubStructureLoading loading = null)
        {
            if (storage == null || !storage.TryGetContainer(out IContainer<ICombiInput> combinations))
            {
                return Enumerable.Empty<ICombiInput>();
            }

            var ownedIds = GetCombinationIds(storage, loading);
            return combinations
                .Where(combination => combination != null && ownedIds.Contains(combination.Id))
                .OrderBy(combination => combination.Id);
        }

        /// <summary>
        /// Returns the complement of GetCombinations called without a loading: every non-null
        /// combination whose id no loading in storage lists.
        /// </summary>
        public static IEnumerable<ICombiInput> GetSourceModelCombinations(IContainerStorage storage)
        {
            if (storage == null || !storage.TryGetContainer(out IContainer<ICombiInput> combinations))
            {
                return Enumerable.Empty<ICombiInput>();
            }

            var ownedIds = GetCombinationIds(storage);
            return combinations
                .Where(combination => combination != null && !ownedIds.Contains(combination.Id))
                .OrderBy(combination => combination.Id);
        }

        public static void RemoveCombinations(IContainerStorage storage, ISubStructureLoading loading)
        {
            if (loading?.LoadCombinations == null || !storage.TryGetContainer(out IContainer<ICombiInput> combinationsContainer))
            {
                return;
            }

            // Ids are copied to a list before anything is removed, and only container entries are
            // deleted; the loading's own list still holds them.
            foreach (var combinationId in loading.LoadCombinations.Where(c => c != null).Select(c => c.Id).ToList())
            {
                combinationsContainer.Remove(combinationId);
            }
        }

        /// <summary>
        /// Removes the combinations from the container first, then gives the loading a new empty
        /// list and marks it modified; nothing happens when the list is already empty.
        /// </summary>
        public static void ClearCombinations(IContainerStorage storage, ISubStructureLoading loading)
        {
            if (loading == null || loading.LoadCombinations.Count == 0)
            {
                return;
            }

            RemoveCombinations(storage, loading);
            loading.LoadCombinations = new List<ICombiInput>();
            (loading as IModelItem)?.Modify();
        }

        /// <summary>
        /// An orphan is a combination that no loading owns and whose items all use sub-structure
        /// load cases, so unowned combinations of other load cases stay. Returns true only when at
        /// least one was removed.
        /// </summary>
        public static bool RemoveOrphanCombinations(IContainerStorage storage)
        {
            if (!storage.TryGetContainer(out IContainer<ICombiInput> combinationsContainer))
            {
                return false;
            }

            var ownedIds = GetCombinationIds(storage);
            // Ids are materialized with ToList so the container is not changed while its own
            // enumeration is running.
            var orphanCombinationIds = combinationsContainer
                .Where(combination => combination != null && !ownedIds.Contains(combination.Id) && IsCombinationOfSubStructureLoadCases(combination))
                .Select(combination => combination.Id)
                .ToList();

            foreach (var combinationId in orphanCombinationIds)
            {
                combinationsContainer.Remove(combinationId);
            }

            return orphanCombinationIds.Count > 0;
        }

        /// <summary>
        /// Adopts combinations of sub-structure load cases
        /// into the single sub-structure loading.
        /// </summary>
        public static bool AdoptCombinations(IContainerStorage storage)
        {
            // Adoption needs exactly one loading and an empty combination list on it; otherwise
            // the method returns false and changes nothing.
            if (!storage.TryGetContainer(out IContainer<ICombiInput> combinationsContainer)
                || !storage.TryGetContainer(out IContainer<ISubStructureLoading> loadingsContainer)
                || loadingsContainer.Count != 1)
            {
                return false;
            }

            ISubStructureLoading loading = loadingsContainer.FirstOrDefault();
            if (loading == null || loading.LoadCombinations.Count > 0)
            {
                return false;
            }

            var userCombinations = combinationsContainer
                .Where(combination => combination != null && IsCombinationOfSubStructureLoadCases(combination))
                .OrderBy(combination => combination.Id)
                .ToList();

            if (userCombinations.Count == 0)
            {
                return false;
            }

            // Combinations with ids 7 and 3 are stored as [3, 7], matching the order
            // GetCombinations returns.
            loading.LoadCombinations = userCombinations;
            (loading as IModelItem)?.Modify();
            return true;
        }

        private static bool IsCombinationOfSubStructureLoadCases(ICombiInput combination)
        {
            if (combination?.Items == null || combination.Items.Count == 0)
            {
                return false;
            }

            // Each load case's ContainerID is compared with the GUID of the IStructureLoadCase
            // type. A null item, or a load case that is not an IModelItem, makes the whole
            // combination fail, as do empty Items.
            var subStructureLoadCases = typeof(IStructureLoadCase).GUID;
            return combination.Items.All(item => item != null
                                                  && item.LoadCase is IModelItem loadCase
                                                  && loadCase.ContainerID == subStructureLoadCases);
        }

        private static ISet<int> GetCombinationIds(IContainerStorage storage, ISubStructureLoading loading = null)
        {
            var combinationIds = new HashSet<int>();
            // With a loading given, only its ids count and storage is not read; the HashSet also
            // merges ids that several loadings share.
            if (loading != null)
            {
                AddCombinationIds(loading, combinationIds);
                return combinationIds;
            }

            if (storage == null || !storage.TryGetContainer(out IContainer<ISubStructureLoading> loadingsContainer))
            {
                return combinationIds;
            }

            foreach (var subStructureLoading in loadingsContainer)
            {
                AddCombinationIds(subStructureLoading, combinationIds);
            }

            return combinationIds;
        }

        private static void AddCombinationIds(ISubStructureLoading loading, HashSet<int> ids)
        {
            if (loading?.LoadCombinations == null)
            {
                return;
            }

            ids.UnionWith(loading.LoadCombinations.Where(c => c != null).Select(c => c.Id));
        }
    }
}
