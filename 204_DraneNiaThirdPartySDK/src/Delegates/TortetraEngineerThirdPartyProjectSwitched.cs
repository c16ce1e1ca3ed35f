using DraneNia.ThirdParty.SDK.Models.Infrastructure;

namespace DraneNia.ThirdParty.SDK.Delegates
{
    /// <summary>
    /// Raised when an answer from Tortetra Engineer names another project back-up folder than the
    /// one before.
    /// </summary>
    public delegate void TortetraEngineerThirdPartyProjectSwitched(object sender, ProjectSwitchContext context);
}
