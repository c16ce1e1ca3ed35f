namespace DraneNia.ThirdParty.SDK.Commands.Registration
{
    /// <summary>
    /// Starts Tortetra Engineer on a project, so that a third party application can then register
    /// with it.
    /// </summary>
    public interface ITortetraLauncherService
    {
        void LaunchTortetraEngineer(string tortetraEngineerTempFolder, string tortetraExecutablePath, string esaProject);
    }
}
