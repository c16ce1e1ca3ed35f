using DraneNia.ThirdParty.SDK.Models.Commands;

namespace DraneNia.ThirdParty.SDK.Delegates
{
    /// <summary>
    /// Raised when Tortetra Engineer has answered an <see cref="ApiCommand"/>.
    /// </summary>
    public delegate void TortetraEngineerThirdPartyApiResponseReceived(object sender, ApiResponse response);
}
