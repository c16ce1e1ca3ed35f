/*
 * The root reducer builds each new State from a copy of the current one. Invoke runs a single
 * action, or each action of an ActionSequence in order, through InvokeInternal. InvokeInternal
 * applies direct field updates and then passes the state through every sub-reducer in a fixed
 * order. Closing a project skips that path. Afterwards, the state Id is incremented, the state is
 * recorded in undo history when the action qualifies, the action type names are stored, and any
 * save action is executed, which clears the dirty flags.
 */
using GALVENO.Common.Store.History;
using SyneLin.BimToConnections.Service;
using PrideZa.AppAutomation;
using PrideZa.Store.Actions;
using PrideZa.Store.Services;
using Redux;
using GALVENO.Common.Store.Actions;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using PrideZa.Store.States;

namespace PrideZa.Store.Reducers
{
    public sealed class Reducer
    {
        private static readonly Diagnostics.IIdeaLogger ideaLogger = Diagnostics.IdeaDiagnostics.GetLogger("ccm.store.reducer");

        /// <summary>
        /// Undo/redo history. Besides receiving new states, it is read in InvokeInternal to obtain
        /// the latest recorded state for comparison.
        /// </summary>
        private readonly IStateHistory<State> stateHistory;

        private readonly IModuleService moduleService;

        private readonly AppStatePersistentReducer appSettingsReducer;

        private readonly ILibEntityReposFactory libEntityReposFactory;
        private readonly IConnControlService conAutomation;
        private readonly IConnectionReducer ConnectionReducer;
        private readonly SortedConGroupReducer SortedConGroupReducer;

        /// <summary>
        /// The connection and grouping sub-reducers are built here from the injected services, so
        /// only they reach those services. The settings reducer is created without dependencies.
        /// </summary>
        public Reducer(IStateHistory<State> history, IModuleService moduleService, ILibEntityReposFactory libEntityReposFactory, IConnControlService conAutomation, IConGroupSortService conGroupSortService, IConnectionModelService connectionModelService, IConGroupValidationService conGroupValidationService)
        {
            this.libEntityReposFactory = libEntityReposFactory;
            stateHistory = history;
            this.moduleService = moduleService;
            appSettingsReducer = new AppStatePersistentReducer();
            this.conAutomation = conAutomation;
            ConnectionReducer = new ConnectionReducer(conAutomation, moduleService, connectionModelService, conGroupValidationService);
            SortedConGroupReducer = new SortedConGroupReducer(conGroupSortService);
        }

        public State Invoke(State currentState, IAction action)
        {
            ideaLogger.LogDebug("Invoke action = $" + action.GetType().FullName);
            // All steps below write to this copy. The local function captures it, so every action
            // in a sequence sees the effects of the actions before it.
            var newState = new State(currentState);

            void invoke(IAction a)
            {
                Log(a);

                // Closing replaces newState with the result of CloseProject and returns before
                // InvokeInternal, so no sub-reducer runs for this action. The selection is cleared
                // afterwards.
                if (a is CloseProjectAction action)
                {
                    newState = action.CloseProject(newState, moduleService);
                    newState.SelectedItems = ImmutableList<SelectedItem>.Empty;
                    newState.SelectedMaterialItem = null;
                    return; // This is nodef(Single Results), should contain no additional actions...
                }

                InvokeInternal(newState, a);
            }

            if (action is ActionSequence actions)
            {
                foreach (IAction act in actions)
                {
                    invoke(act);
                }
            }
            else
            {
                invoke(action);
            }

            // The Id grows by one per Invoke call, even when a sequence holds several actions.
            newState.Id = newState.Id + 1;
            // Reset takes precedence over the plain historical check. The state is recorded, and
            // undo/redo is then reset so this state becomes the new starting point. For example, a
            // sequence of SelectItemsAction and OpenProjectAction takes this branch.
            if (IsResetHistoryAction(action))
            {
                stateHistory?.Add(newState);
                stateHistory?.ResetUndoRedo();
            }
            else if (IsHistoricalAction(action))
            {
                // Reached when no action resets history but at least one action counts as
                // historical. Selection, busy or BIM status changes on their own are never
                // recorded.
                stateHistory?.Add(newState);
            }

            // Only type names are kept, in sequence order, not the actions themselves.
            StoreInfoAboutAction(action, newState);

            FinishAction(action, newState);

            return newState;
        }

        /// <summary>
        /// An empty sequence still produces a Sequence entry, with an empty name list.
        /// </summary>
        private void StoreInfoAboutAction(IAction action, State newState)
        {
            if (action is ActionSequence actions)
            {
                newState.UsedAction = new UsedAction
                {
                    TypeOfAction = TypeOfAction.Sequence,
                    Name = new System.Collections.Generic.List<string>()
                };
                foreach (IAction act in actions)
                {
                    newState.UsedAction.Name.Add(act.GetType().Name);
                }
            }
            else
            {
                newState.UsedAction = new UsedAction
                {
                    TypeOfAction = TypeOfAction.Single,
                    Name = new List<string> {action.GetType().Name}
                };
            }
         }

        /// <summary>
        /// Only the first SaveProjectAction found is invoked, and only after all reducers and the
        /// history step above have run for this call.
        /// </summary>
        private void FinishAction(IAction action, State newState)
        {
            SaveProjectAction saveAction = FirstOrDefaultAction(action, (a) => a is SaveProjectAction) as SaveProjectAction;
            if (saveAction != null)
            {
                saveAction.Invoke();
                // The changed flags are cleared before the state is added to history. The change
                // log and the per-connection and per-wall dirty states are reset only after that
                // Add call.
                newState.ConnectionsChanged = false;
                newState.ConcreteItemChanged = false;
                stateHistory?.Add(newState);

                newState.ItemsChangeLog = newState.ItemsChangeLog.Clear();
                newState.ConnectionsState = ConnectionReducer.SetAllNotDirtyState(newState.ConnectionsState);
                newState.ConcreteWalls = ConcreteWallReducer.SetAllNotDirty(newState.ConcreteWalls);
            }
        }

        /// <summary>
        /// Opening or creating a project also logs the executing assembly version as a separator
        /// before the action message.
        /// </summary>
        private static void Log(IAction action)
        {
            if (action is OpenProjectAction || action is CreateProjectAction)
            {
                ideaLogger.LogInformation($"========== {System.Reflection.Assembly.GetExecutingAssembly().GetName().Version} ==========");
            }

            ideaLogger.LogInformation("Invoke Action : " + action.GetMessage4Logger());
        }

        /// <summary>
        /// Direct field updates come first. The sub-reducers then run in a fixed order, and each
        /// reads newState as left by the ones before it. AppStateNotPersistent, connection,
        /// substructure, wall and grouping reducers receive the whole state, so reordering these
        /// calls changes what they see.
        /// </summary>
        private void InvokeInternal( State newState, IAction action)
        {
            switch (action)
            {
                case SetBusyStateAction setBusyStateAct:
                    newState.IsBusy = setBusyStateAct.IsBusy;
                    break;
                case SetBimAppStatusAction setBimAppStatusAction:
                    newState.IsBimConnected = setBimAppStatusAction.IsBimConnected;
                    break;
                case SelectItemsAction selSubStructAction:
                    newState.SelectedItems = selSubStructAction.SelectedItems;
                    break;
                case SelectMaterialItemAction selMatAction:
                    newState.SelectedMaterialItem = selMatAction.SelectedItem;
                    break;
                case PositionChangedAction posAction:
                    newState.SavedPositions = newState.SavedPositions.SetItem(posAction.Type, posAction.Positions);
                    break;
                case OpenProjectAction conProjAction:
                    newState.SavedPositions = conProjAction.SavedPositions;
                    // ConcreteSetup true selects the Concrete profile; otherwise the profile is
                    // Steel.
                    newState.AppStateNotPersistent.AppViewProfile = conProjAction.SharedAppSettings.ConcreteSetup ? SyneLin.WsLibCssService.MaterialType.Concrete : SyneLin.WsLibCssService.MaterialType.Steel;
                    newState.IsReadOnly = conProjAction.IsReadOnly;
                    // SelectedItem.None becomes an empty selection instead of a one-element list.
                    newState.SelectedItems = conProjAction.SelectedItem == SelectedItem.None ? ImmutableList.Create<SelectedItem>() : ImmutableList.Create<SelectedItem>(conProjAction.SelectedItem);
                    break;
                case SetMaterialReadOnlyAction matReadOnlyAction:
                    newState.IsReadOnlyMaterial = matReadOnlyAction.ReadOnly;
                    break;
                case ConnectionChangedAction _:
                    newState.ConnectionsChanged = true;
                    break;
                case ConcreteWallModifiedAction _:
                    newState.ConcreteItemChanged = true;
                    break;
            }

            //Container
            newState.Project = ProjectReducer.Invoke(newState.Project, action);
            newState.StructuralModel = StructuralModelReducer.Invoke(newState.StructuralModel, action);
            // Runs after the project reducer, so the country code and the temporary export file
            // location come from the project as updated by this action.
            if (action is IRefreshSharedLibraryDataAction)
            {
                using (var r = libEntityReposFactory.GetAttached(string.Empty, newState.Storage, newState.Project.ProjectInfo.CountryCode))
                {
                    r.ExportToFile(newState.Project.ProjectLocation.TempLibEntReposFile());
                }
            }

            newState.LocalConnections = LocalItemsReducer.InvokeConnections(newState.LocalConnections, action);
            newState.ItemsChangeLog = ChangeLogReducer.Invoke(newState.ItemsChangeLog, action);
            newState.ImportMessages = MessagesReducer.Invoke(newState.ImportMessages, action);
            newState.Nonconformities = GALVENO.Common.Store.Reducers.NonConformityReducer.Invoke(newState.Nonconformities, action);
            newState.AppStatePersistent = appSettingsReducer.Invoke(newState.AppStatePersistent, action);
            newState.AppStateNotPersistent = AppStateNotPersistentReducer.Invoke(newState, action);
            // The latest history entry, or a new empty State when the history holds no steps. Both
            // the connection reducer and the substructure reducer compare against it.
            var previousState = stateHistory.NumberOfHistoricalSteps > 0 ? stateHistory.GetStepByIndex(stateHistory.NumberOfHistoricalSteps - 1) : new State();
            newState.ConnectionsState = ConnectionReducer.Invoke(action, newState, previousState);
            newState.Substructures = SubstructureReducer.Invoke(newState, action, conAutomation, previousState, moduleService);
            newState.ConcreteWalls = ConcreteWallReducer.Invoke(action, newState);
            newState.SortedConGroupsState = SortedConGroupReducer.Invoke(action, newState);
        }

        #region Helpers

        /// <summary>
        /// For a sequence, a single action outside the listed types makes the whole call
        /// historical. An empty sequence is not historical.
        /// </summary>
        private static bool IsHistoricalAction(IAction action)
        {
            return PredicateAction(action, (a) =>
            {
                switch (a)
                {
                    case CloseProjectAction _:
                    case SelectItemsAction _:
                    case SelectMaterialItemAction _:
                    case SetBusyStateAction _:
                    case SetBimAppStatusAction _:
                        return false; //HISTORY not recording if CloseProject - because we following reset history by OpenProject or CreateProject  

                    default:
                        return true;
                }
            });
        }

        /// <summary>
        /// True if the action, or any action in a sequence, is one of these types. An empty
        /// sequence returns false.
        /// </summary>
        private static bool IsResetHistoryAction(IAction action)
        {
            return PredicateAction(action, (a) =>
            {
                switch (a)
                {
                    case CreateProjectAction _:
                    case OpenProjectAction _:
                    case ImportAction _:
                    case SynchronizeAction _:
                    case CloseProjectAction _:
                    case SetAppSettingsActions _:
                        return true;

                    default:
                        return false;
                }
            });
        }

        /// <summary>
        /// Tests a sequence element by element and stops at the first match. A non-sequence action
        /// is tested directly.
        /// </summary>
        private static bool PredicateAction(IAction action, System.Predicate<IAction> predicate)
        {
            if (action is ActionSequence actions)
            {
                for (int i = 0; i < actions.Count; i++)
                {
                    if (predicate(actions[i]))
                    {
                        return true;
                    }
                }
            }
            else
            {
                return predicate(action);
            }

            return false;
        }

        /// <summary>
        /// Returns the first matching action itself, in sequence order, or null when none matches.
        /// </summary>
        private static IAction FirstOrDefaultAction(IAction action, System.Predicate<IAction> predicate)
        {
            if (action is ActionSequence actions)
            {
                for (int i = 0; i < actions.Count; i++)
                {
                    if (predicate(actions[i]))
                    {
                        return actions[i];
                    }
                }
            }
            else
            {
                if (predicate(action))
                {
                    return action;
                }
            }

            return null;
        }
        #endregion
        

    }
}
