/*
 * Holds view and drawing settings that are not saved with the project. Mode is fixed to CBFEM, and
 * all other setters are internal.
 */
using GALVENO.ProjectData;

using SyneLin.WsLibCssService;

using PrideZa.AppAutomation;
using PrideZa.Store.Presentation;

namespace PrideZa.Store.States
{
    public sealed class AppStateNotPersistent : IAppStateNotPersistent
    {
        public ApplicationMode Mode => ApplicationMode.CBFEM;

        public MaterialType AppViewProfile { get; internal set; }

        public DrawingSetup DrawingSetup { get; internal set; }

        public LabelSetup LabelSetup { get; internal set; }

        public ResultsDrawingSetup ResultsDrawingSetup { get; internal set; }

        public ProjectSettingsCBT ProjectSettingsCBT { get; internal set; }

        /// <summary>
        /// Clone and GetShallowCopy both use MemberwiseClone, so the copy shares the same setup and
        /// settings objects with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public AppStateNotPersistent GetShallowCopy()
        {
            return MemberwiseClone() as AppStateNotPersistent;
        }
    }
}
