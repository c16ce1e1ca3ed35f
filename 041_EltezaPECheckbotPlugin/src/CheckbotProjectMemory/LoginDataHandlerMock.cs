using Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Models;

namespace Elteza.PE.Checkbot.Plugin.CheckbotProjectMemory
{
    /// <summary>The sign-in memory when the plug-in runs without the host: kept for this run only.</summary>
    internal class LoginDataHandlerMock : ICheckbotProjectMemory
    {
        private LoginResponse _loginResponse;

        public LoginResponse GetLoginData() => _loginResponse;

        public void SaveLoginData(LoginResponse loginResponse)
        {
            _loginResponse = loginResponse;
        }
    }
}
