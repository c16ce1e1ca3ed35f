/*
 * Maintains the per-substructure state map, keyed by substructure id. Create and open start from
 * an empty map filled from the state's storage. BIM and create-substructure actions add entries
 * only for new substructures. Deletion rebuilds the map without the given ids. A storage change
 * marks substructures as edited when any of their connection points was edited. A calculation
 * action sets the result for one id.
 */
using Redux;
using PrideZa.Store.Actions;
using Substructures = PrideZa.Store.States.SubStructureStates;
using PrideZa.Store.States;
using System.Linq;
using PrideZa.Store.Services;
using PrideZa.Store.Helpers;
using GALVENO.StructModel.Structure;
using GALVENO.DataModel;
using PrideZa.AppAutomation;
using PrideZa.SMemberModel;

namespace PrideZa.Store.Reducers
{
    public static class SubstructureReducer
    {
        public static Substructures Invoke(State state, IAction action, IConnControlService connClientServic, State previousState, IModuleService moduleService)
        {
            switch (action)
            {
                case CreateProjectAction _:
                case OpenProjectAction _:
                    // Reads the storage from the state rather than from the action, and starts
                    // from an empty map, so entries from before the create or open are dropped.
                    return GetNewSateModifiedByAction(state, state.Storage, new Substructures());
                case BimAction act:
                    return GetNewSateModifiedByAction(state, act.Storage, state.Substructures.Clone());
                case CreateSubstructureAction act:
                    return GetNewSateModifiedByAction(state, act.Storage, state.Substructures.Clone());
                case DeleteSubstructureAction act:
                    // Copies every entry whose key is not listed for deletion into a fresh map.
                    // Listing an id that has no entry changes nothing.
                    var deleteState = new Substructures();
                    foreach (var substructure in state.Substructures.States)
                    {
                        if (!act.SubStructureId.Contains(substructure.Key))
                        {
                            deleteState.States.Add(substructure.Key, substructure.Value);
                        }
                    }
                    return deleteState;
                case SetStorageAction act:
                    Substructures resultState = state.Substructures.Clone();

                    // When the new storage has no substructures, the cloned map is returned as it
                    // is.
                    if (act.Storage.SubStructures is null)
                    {
                        return resultState;
                    }

                    foreach (ISubStructure subStructure in act.Storage.SubStructures.Values)
                    {                        
                        foreach (var point in subStructure.Geometry.ConnectionPoints)
                        {
                            // The entry is created inside the point loop, so a substructure
                            // without connection points gets no new entry here.
                            if (!resultState.States.ContainsKey(subStructure.Id))
                            {
                                resultState.States.Add(subStructure.Id, new SubStructureReducerState());
                            }

                            // The indexer requires every point id to already have an entry in
                            // ConnectionsState.States. For each edited point, the substructure is
                            // marked edited, its stored results are deleted and its result is
                            // reset to not calculated, so several edited points repeat these
                            // steps.
                            if(state.ConnectionsState.States[point.Id].IsEdited)
                            {                    
                                resultState.States[subStructure.Id].SetEdited(true);
                                SubstructureReducerHelper.DeleteResultsForSubstructure(state.Project.ProjectLocation, subStructure.Id);
                                resultState.States[subStructure.Id].IsCalculated = false;
                                resultState.States[subStructure.Id].Result = SubStructureResult.NotCalcuated;
                            }
                        }                        
                    }

                    return resultState;
                case SetCalculationSubStructureAction act:
                    Substructures stateResult = state.Substructures.Clone();
                    // Unknown ids are ignored. IsCalculated becomes true only for the Calculated
                    // result, so any other result clears it.
                    if (stateResult.States.ContainsKey(act.SubstructureId))
                    {
                        stateResult.States[act.SubstructureId].IsCalculated = act.Result == SubStructureResult.Calculated;
                        stateResult.States[act.SubstructureId].Result = act.Result;
                    }

                    return stateResult;
                default:
                    // Any other action gets a shallow copy of the current map.
                    return state.Substructures.ShallowCopy();
            }
        }

        /// <summary>
        /// Adds an empty entry for each substructure id not yet in the map. Existing entries are
        /// kept, including those whose substructure is no longer in the storage.
        /// </summary>
        private static Substructures GetNewSateModifiedByAction(State state, ContainerStorageImmutable storage, Substructures newState)
        {
            // Add possibly new substructures
            foreach (ISubStructure subStructure in storage.GetContainer<ISubStructure>())
            {
                if (!newState.States.ContainsKey(subStructure.Id))
                {
                    newState.States.Add(subStructure.Id, new SubStructureReducerState());
                }
            }

            return newState;
        }
    }
}
