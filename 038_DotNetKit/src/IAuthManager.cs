using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DotNetKit
{
    public interface IAuthManager
    {
        /// <summary>
        ///  Returns the available licenses for this user.
        ///  Only call this if is Signed into Tekla account (IsSignedInToTeklaAccount is true)
        /// </summary>
        /// <param name="settingsHelper">used to get the settings from user Preferences</param>
        /// <exception cref="System.PlatformNotSupportedException"></exception>
        Task<List<TeklaLicense>> GetAvailableLicenses(ITeklaSettings settingsHelper);
        /// <summary>
        /// The token getters below return tasks, so a token may need to be fetched asynchronously.
        /// </summary>
        Task<string> GetTrimbleIdTokenAsync();
        Task<string> GetTrimbleAccessTokenAsync();
        Task<string> GetAtcProfileTokenAsync();
        Task RefreshTokenAsync();
        Task RequestTokenAsync();
        /// <summary>
        ///  Returns if we have a valid token. If it has expired or has never been acquired it returns false.
        /// </summary>
        bool IsSignedInToTeklaAccount();
        /// <summary>
        ///  Returns if we have signed out
        /// </summary>
        bool IsSignedOut();
        /// <summary>
        /// The task result reports whether sign-out succeeded.
        /// </summary>
        Task<bool> SignOutAsync();
        /// <summary>
        ///  Sync with  the last selected license in the Azure Active Directory account cached on the computer.
        ///  This is meant to be used when starting a Tekla Environment session in order to have the last selected licence by the user
        ///   in the TBC default settings
        /// </summary>
        /// <param name="licenseNameId">The license name id</param>
        TeklaLicense SetLicense(string licenseNameId);
        /// <summary>
        ///  Get the selected license in Trimble Connect account
        ///  Only call this if is Signed into Tekla account (IsSignedInToTeklaAccount is true)
        /// </summary>
        TeklaLicense GetCurrentSelectedLicense();
        /// <summary>
        /// Returns launcher user data after setting up the user's licenses.
        /// </summary>
        Task<TeklaLauncherUserData> ConfigureAtcLicensesForUser();
        /// <summary>
        /// The returned object is opaque. It is passed back to
        /// ReleaseModelSharingAuthorizationAsync.
        /// </summary>
        Task<object> RequestModelSharingAuthorizationAsync(string licenseName);
        Task<bool> ReleaseModelSharingAuthorizationAsync(object authorizationToken, CancellationToken cancellationToken);
        /// <summary>
        /// Returns the underlying manager untyped.
        /// </summary>
        object GetAuthManager();
    }
}
