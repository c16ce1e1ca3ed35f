using Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Models;
using Newtonsoft.Json;
using PrideZa.CheckbotPlugin.Services;

namespace Elteza.PE.Checkbot.Plugin.CheckbotProjectMemory
{
    /// <summary>Keeps the sign-in as JSON in the Checkbot host's key-value storage.</summary>
    internal class CheckbotEltezaLoginDataHandler : ICheckbotProjectMemory
    {
        internal const string LoginDataKey = "EltezaLoginData";

        private readonly IKeyValueStorage _keyValueStorage;
        private readonly Plugin _plugin;

        public CheckbotEltezaLoginDataHandler(IKeyValueStorage keyValueStorage, Plugin plugin)
        {
            _keyValueStorage = keyValueStorage;
            _plugin = plugin;
        }

        public LoginResponse GetLoginData()
        {
            var json = _keyValueStorage?.GetValue(LoginDataKey);
            if (string.IsNullOrEmpty(json))
            {
                _plugin.Log("No login data in the Checkbot storage");
                return null;
            }

            return JsonConvert.DeserializeObject<LoginResponse>(json);
        }
    }
}
