namespace DraneNia.ThirdParty.Business.Implementation.Models.Api
{
    /// <summary>
    /// What an <see cref="ApiEndPointResponse"/> tells the connector to do.
    /// </summary>
    public enum ApiEndPointResponseType
    {
        StartThirdPartyApplication
    }
}
