/*
 * Carries a project lifecycle state (opened, closing, changed, saving) together with project info.
 */
namespace SyneLin.WsBase
{
    public class WsApplicationEventArg
    {
        public enum WsAppState
        {
            ProjectOpened, ProjectClosing, ProjectChanged, ProjectSaving
        }

        public WsAppState State { get; set; }

        public IProjectInfo ProjectInfo { get; set; }
    }
}
