/*
 * Builds the initial store state and derives views from a state: presentation data for drawing,
 * and model items resolved from selection entries. GetModelItem maps a selected item's runtime
 * type to the container interface it is stored under and looks its id up in that container, and
 * GetModelItems applies this to a sequence. SetValidationState runs a validation service over a
 * connection group state and stores the result on it.
 */
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using PrideZa.Store.Presentation;
using PrideZa.Store.Services;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Store.States
{
    public static class StateHelper
    {
        /// <summary>
        /// AppStatePersistent is left null and the remaining defaults come from the parameterless
        /// State constructor; the view profile starts at MaterialType.Measure.
        /// </summary>
        public static State CreateInitialState()
        {
            var state = new State
            {
                AppStateNotPersistent = new AppStateNotPersistent
                {
                    DrawingSetup = new DrawingSetup(),
                    LabelSetup = new LabelSetup(),
                    ResultsDrawingSetup = new ResultsDrawingSetup(),
                    ProjectSettingsCBT = new ProjectSettingsCBT(),
                    AppViewProfile = SyneLin.WsLibCssService.MaterialType.Measure
                }
            };
            return state;
        }

        /// <summary>
        /// Reads AppStateNotPersistent without a null check, so a state lacking it throws.
        /// SelectedItems is copied into a new List so that changes to the presentation list leave
        /// the state's immutable list untouched; PreviouslySelectedItems always starts empty.
        /// </summary>
        public static IPresentationData GetPresentationData(this State state)
        {
            var presentationData = new PresentationData
            {
                Project = state.Project,
                DrawingSetup = state.AppStateNotPersistent.DrawingSetup,
                LabelSetup = state.AppStateNotPersistent.LabelSetup,
                ResultsDrawingSetup = state.AppStateNotPersistent.ResultsDrawingSetup,
                StructuralModel = state.StructuralModel,
                PreviouslySelectedItems = new List<SelectedItem>(),
                SelectedItems = new List<SelectedItem>(state.SelectedItems),
                ConnectionsState = state.ConnectionsState,
            };
            return presentationData;
        }

#nullable enable
        public static object? GetModelItem(this State state, SelectedItem selectedItem)
        {
            return GetModelItem(state.Storage, selectedItem);
        }

        /// <summary>
        /// Lazy: nothing is looked up until the result is enumerated, so a NotImplementedException
        /// for an unsupported type surfaces only then; the output keeps input order, with null
        /// wherever no item resolved.
        /// </summary>
        public static IEnumerable<IModelItem?> GetModelItems(this IContainerStorage storage, IEnumerable<SelectedItem> selectedItems)
        {
            return selectedItems.Select(
                i => GetModelItem(storage, i)
            );
        }

        public static IModelItem? GetModelItem(this IContainerStorage storage, SelectedItem item)
        {
            // Plain SelectedItem and SortedConGroup entries have no model container and resolve to
            // null.
            if (item.Type == typeof(SelectedItem))
            {
                // skip
                return null;
            }
            if (item.Type == typeof(ProjectItemsGrouping.SortedConGroup))
            {
                //skip
                return null;
            }
            // Checks run in this order and the first assignable interface wins; for example, a
            // type implementing both IConnectionPoint and IPoint3D is looked up in the
            // IConnectionPoint container.
            Type type;
            if (typeof(IConnectionPoint).IsAssignableFrom(item.Type))
            {
                type = typeof(IConnectionPoint);
            }
            else if (typeof(ISubStructure).IsAssignableFrom(item.Type))
            {
                type = typeof(ISubStructure);
            }
            else if (typeof(IPoint3D).IsAssignableFrom(item.Type))
            {
                type = typeof(IPoint3D);
            }
            else if (typeof(IMember1D).IsAssignableFrom(item.Type))
            {
                type = typeof(IMember1D);
            }
            else if (typeof(GALVENO.Common.CheckMember.IDesignMember).IsAssignableFrom(item.Type))
            {
                type = typeof(GALVENO.Common.CheckMember.IDesignMember);
            }
            else if (typeof(IStructurePointSupportNode).IsAssignableFrom(item.Type))
            {
                type = typeof(IStructurePointSupportNode);
            }
            else if (typeof(IMember2D).IsAssignableFrom(item.Type))
            {
                type = typeof(IMember2D);
            }
            else if (typeof(IConcreteWall).IsAssignableFrom(item.Type))
            {
                type = typeof(IConcreteWall);
            }
            else
            {
                throw new NotImplementedException();
            }


            // A missing id leaves val at its default of null, and a stored value that is not an
            // IModelItem also yields null.
            storage.GetContainer(type)
                .TryGetValue(item.Id, out var val);

            return val as IModelItem;
        }

#nullable disable
        /// <summary>
        /// Mutates src in place and returns the same instance for chaining; options reaches the
        /// service unchanged, null included.
        /// </summary>
        public static ConGroupState SetValidationState(this ConGroupState src, IConGroupValidationService validationService, ConGroupValidationOptions options = null)
        {
              var res = validationService.ValidateGroup(src, options);
            src.ValidationState = new ConGroupValidationState(res);


          return src;
        }
    }
}
