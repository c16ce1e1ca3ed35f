namespace DraneNia.ThirdParty.SDK.Commands.Enums
{
    /// <summary>
    /// Where an <see cref="Infrastructure.ApiMessage"/> stands: a new request is Created; the
    /// receiving side answers with the same message marked Handled.
    /// </summary>
    public enum ApiMessageStatus
    {
        Created,
        Handled
    }
}
