/*
 * Derives the structural model for the next state. Create and open take the model from the action.
 * Storage-changing actions choose a storage that is wrapped in a new in-memory model at the end.
 * Batch connection-point edits reuse the single-point case by calling Invoke recursively, and all
 * other actions return the model unchanged.
 */
using Redux;
using PrideZa.Store.Actions;
using GALVENO.StructModel;
using PrideZa.SMemberModel;
using System.Collections.Immutable;
using GALVENO.StructModel.Structure;

namespace PrideZa.Store.Reducers
{
    internal static class StructuralModelReducer
    {
        public static IStructuralModel Invoke(IStructuralModel structuralModel, IAction action)
        {          
            ContainerStorageImmutable storage;

            switch (action)
            {
                case CreateProjectAction createProjectAct:
                    return createProjectAct.StructuralModel;
                case OpenProjectAction openProjectAct:
                    return openProjectAct.StructuralModel;
                case SetStorageAction setStorageAct:
                    storage = setStorageAct.Storage;
                    break;
                case BimAction bimAction:
                    storage = bimAction.Storage;
                    break;
                case ReloadLibItemsAction reloadLibItemsAction:
                    // Reloading starts from the current model's container storage, and the action
                    // returns the storage to use.
                    storage = reloadLibItemsAction.ReloadLibraryItems(structuralModel.ContainerStorage);
                    break;
                case EditConDesignGroupAction editConDesignGroupAction:
                {
                    var id = editConDesignGroupAction.ModifiedConDesignGroup.Id;
                    // The edit is made on a new ContainerStorageImmutable built from the current
                    // storage. The element stored under the same id is removed and the modified
                    // group is added back under that id; when the id is absent, the group is just
                    // added. Either way, the id is kept.
                    storage = new ContainerStorageImmutable(structuralModel.ContainerStorage);
                    var designGroups = storage.GetContainer<IConDesignGroup>();
                    if (designGroups.GetElements().ContainsKey(id))
                    {
                        designGroups.Remove(id);                        
                        designGroups.AddWithId(editConDesignGroupAction.ModifiedConDesignGroup, id);
                    }
                    else
                    {
                        designGroups.AddWithId(editConDesignGroupAction.ModifiedConDesignGroup, id);
                    }                   
                    break;
                }
                case EditConnectionPointAction editConnectionPointAction:
                {
                    var id = editConnectionPointAction.ConnectionPoint.Id;
                    storage = new ContainerStorageImmutable(structuralModel.ContainerStorage);
                    var conPoints = storage.GetContainer<IConnectionPoint>();
                    // Same replace-or-add by id as for design groups, applied to connection
                    // points.
                    if (conPoints.GetElements().ContainsKey(editConnectionPointAction.ConnectionPoint.Id))
                    {
                        conPoints.Remove(id);                       
                        conPoints.AddWithId(editConnectionPointAction.ConnectionPoint, id);
                    }
                    else 
                    {
                        conPoints.AddWithId(editConnectionPointAction.ConnectionPoint, id);
                    }                   
                    break;
                }
                case EditConnectionPointsAction editConnectionPointsAction:
                    // Each point is applied to the model returned for the previous point, so every
                    // edit builds on the last one. An empty list returns the input model itself.
                    IStructuralModel newModel = structuralModel;
                    foreach (var connectionPoint in editConnectionPointsAction.ConnectionPoints)
                    {
                        newModel = Invoke(newModel, new EditConnectionPointAction(connectionPoint));
                    }
                    return newModel;
                default:
                    return structuralModel;
            }

            // Reached only by the storage-based cases, each of which yields a new model instance
            // around the chosen storage.
            return new StructuralModelInMemory(storage);
        }
    }
}
