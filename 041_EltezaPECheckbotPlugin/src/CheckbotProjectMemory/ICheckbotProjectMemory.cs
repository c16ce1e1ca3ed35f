using Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Models;

namespace Elteza.PE.Checkbot.Plugin.CheckbotProjectMemory
{
    /// <summary>Keeps the partner portal's sign-in between runs.</summary>
    public interface ICheckbotProjectMemory
    {
        /// <summary>The kept sign-in, or null.</summary>
        LoginResponse GetLoginData();
    }
}
