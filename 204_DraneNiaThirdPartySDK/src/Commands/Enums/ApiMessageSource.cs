namespace DraneNia.ThirdParty.SDK.Commands.Enums
{
    /// <summary>
    /// The kind of program that sent an <see cref="Infrastructure.ApiMessage"/>.
    /// </summary>
    public enum ApiMessageSource
    {
        ThirdPartyApplication
    }
}
