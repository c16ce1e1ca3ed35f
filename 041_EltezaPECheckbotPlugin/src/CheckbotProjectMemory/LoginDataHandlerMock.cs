using Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Models;

namespace Elteza.PE.Checkbot.Plugin.CheckbotProjectMemory
{
    /// <summary>The sign-in memory when the plug-in runs without the host: it keeps none.</summary>
    internal class LoginDataHandlerMock : ICheckbotProjectMemory
    {
        public LoginResponse GetLoginData() => null;
    }
}
