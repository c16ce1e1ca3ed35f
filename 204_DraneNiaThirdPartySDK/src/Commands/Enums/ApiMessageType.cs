namespace DraneNia.ThirdParty.SDK.Commands.Enums
{
    /// <summary>
    /// Whether an <see cref="Infrastructure.ApiMessage"/> asks for something or answers a request.
    /// </summary>
    public enum ApiMessageType
    {
        Request,
        Response
    }
}
