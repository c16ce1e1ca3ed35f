using CefSharp.WinForms;
using Elteza.PE.Checkbot.Plugin.CheckbotProjectMemory;

namespace Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW
{
    /// <summary>
    /// Signs the user in to the partner portal: the sign-in kept in the host's project memory is
    /// used when there is one; else the browser opens the portal, where the user signs in.
    /// </summary>
    public class AuthenticateHandler
    {
        private readonly ChromiumWebBrowser _browser;
        private readonly string _portalUrl;
        // The address the portal's sign-in returns to; what the portal hands over there is shown
        // by no line, so the handler does not read it.
        private readonly string _authUrl;
        private readonly ICheckbotProjectMemory _loginDataHandler;

        public event LoginResponseRecievedHandler LoginResponseRecieved;

        public AuthenticateHandler(ChromiumWebBrowser browser, string portalUrl, string authUrl, ICheckbotProjectMemory loginDataHandler)
        {
            _browser = browser;
            _portalUrl = portalUrl;
            _authUrl = authUrl;
            _loginDataHandler = loginDataHandler;
        }

        public void TryToGetLoginData()
        {
            var loginData = _loginDataHandler.GetLoginData();
            if (loginData != null)
            {
                LoginResponseRecieved?.Invoke(this, new LoginResponseEventArgs(loginData));
                return;
            }

            _browser.Load(_portalUrl);
        }
    }
}
