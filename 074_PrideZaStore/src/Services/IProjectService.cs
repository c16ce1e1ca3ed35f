/*
 * Creates, opens and saves projects, and reports whether there are unsaved changes. Create takes
 * project settings and details of the source application, while Open and CheckProjectVersion take
 * a project directory.
 */
using GALVENO;
using GALVENO.StructModel;
using SyneLin;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using PrideZa.Public;
using PrideZa.Store.States;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace PrideZa.Store.Services
{
    public interface IProjectService
    {
        IIdeaProject Create(string projectDir, IProjectSettingsCBT projectSettings, OriginType origin, SourceAppType sourceApp, string sourceAppName);

        IIdeaProject Open(string projectDir);

        void Save(IIdeaProject project);

        bool IsDirty();

        /// <summary>
        /// Import messages, and saved positions keyed by SelectedItemType, are both read from a
        /// project location.
        /// </summary>
        ImmutableList<OpenMessage> ReadImportMessages(ProjectLocationInfo projectLocation);

        ImmutableDictionary<SelectedItemType, List<int>> ReadSavedPositions(ProjectLocationInfo projectLocation);

        void UpdateTempLibEntReposFile(IIdeaProject project);

        VersionCheckStatus CheckProjectVersion(string projectDir);
    }
}
