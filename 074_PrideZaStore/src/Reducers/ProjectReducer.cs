/*
 * Chooses the project for the next state. Create and open swap in the action's project, whereas
 * reloading library items assigns the new repository on the existing project and returns that same
 * instance.
 */
using Redux;
using SyneLin;
using PrideZa.Store.Actions;

namespace PrideZa.Store.Reducers
{
    internal static class ProjectReducer
    {
        public static IIdeaProject Invoke(IIdeaProject project, IAction action)
        {
            switch (action)
            {
                case CreateProjectAction conProjAction:
                    return conProjAction.Project;
                case OpenProjectAction conProjAction:
                    return conProjAction.Project;
                case ReloadLibItemsAction reloadLibItemsAction:
                    project.LibraryEntityRepository = reloadLibItemsAction.LibEntityRepository;
                    return project;
            }

            return project;
        }
    }
}
