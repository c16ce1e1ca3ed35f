/*
 * Wraps the persistent application settings. GetShallowCopy returns a new wrapper that shares the
 * same AppSettings object.
 */
using SyneLin.IdeaProject;

using GALVENO.ProjectData;

namespace PrideZa.Store.States
{
    public sealed class AppStatePersistent : IAppStatePersistent
    {
        public IAppSettings AppSettings { get; internal set; }

        public AppStatePersistent GetShallowCopy()
        {
            return MemberwiseClone() as AppStatePersistent;
        }
    }
}
