namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    /// <summary>
    /// Outcome of an <see cref="ApiCommand"/> as the end point reports it. The default value is
    /// not Success, so a response that never set it counts as failed.
    /// </summary>
    public enum ApiResponseStatus
    {
        None,
        Success,
        Failed
    }
}
