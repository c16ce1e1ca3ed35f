using DraneNia.ThirdParty.SDK.Models.Commands;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    /// <summary>
    /// End point side of the first protocol: reads <see cref="ApiCommand"/>s, writes
    /// <see cref="ApiResponse"/>s.
    /// </summary>
    public interface IApiCommunicatorEndPoint : IApiCommunicator<ApiCommand, ApiResponse>
    {
    }
}
