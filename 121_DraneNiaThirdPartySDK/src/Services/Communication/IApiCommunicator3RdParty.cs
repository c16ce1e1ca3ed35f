using DraneNia.ThirdParty.SDK.Models.Commands;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    /// <summary>
    /// Third party side of the first protocol: writes <see cref="ApiCommand"/>s, reads
    /// <see cref="ApiResponse"/>s.
    /// </summary>
    public interface IApiCommunicator3RdParty : IApiCommunicator<ApiResponse, ApiCommand>
    {
    }
}
