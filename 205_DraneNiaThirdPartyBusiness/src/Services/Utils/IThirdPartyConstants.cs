namespace DraneNia.ThirdParty.Business.Implementation.Services.Utils
{
    public interface IThirdPartyConstants
    {
        /// <summary>
        /// File name of the connector executable, in the folder the end point is given.
        /// </summary>
        string ThirdPartyConnectorExeFileName { get; }
    }
}
