namespace DraneNia.ThirdParty.Business.Implementation.Models.EndPoint
{
    /// <summary>
    /// Where the host-side end point makes its session folders and where the connector executable
    /// lies.
    /// </summary>
    public sealed class TortetraEngineerThirdPartyServiceSettings
    {
        public TortetraEngineerThirdPartyServiceSettings(string tempFolderFullPath, string thirdPartyConnectorDllFullPath)
        {
            this.TempFolderFullPath = tempFolderFullPath;
            this.ThirdPartyConnectorDllFullPath = thirdPartyConnectorDllFullPath;
        }

        public string TempFolderFullPath { get; }

        public string ThirdPartyConnectorDllFullPath { get; }
    }
}
