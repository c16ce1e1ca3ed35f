namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    /// <summary>
    /// What the folder communicators of the first protocol read and write: an
    /// <see cref="ApiCommand"/> or an <see cref="ApiResponse"/>.
    /// </summary>
    public interface IApiBase
    {
    }
}
