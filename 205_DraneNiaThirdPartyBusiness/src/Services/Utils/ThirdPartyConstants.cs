namespace DraneNia.ThirdParty.Business.Implementation.Services.Utils
{
    internal sealed class ThirdPartyConstants : IThirdPartyConstants
    {
        /// <summary>
        /// The SDK looks the running connector up by this name (without extension).
        /// </summary>
        public string ThirdPartyConnectorExeFileName => "DraneNia.ThirdParty.Business.ThirdPartyConnector.exe";
    }
}
