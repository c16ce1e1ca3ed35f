namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    /// <summary>
    /// What an <see cref="ApiResponse"/> answers.
    /// </summary>
    public enum ApiResponseType
    {
        ApiCommand
    }
}
