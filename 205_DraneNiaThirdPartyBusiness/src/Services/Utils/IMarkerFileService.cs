namespace DraneNia.ThirdParty.Business.Implementation.Services.Utils
{
    /// <summary>
    /// Marks a session folder as served: its connector is up.
    /// </summary>
    public interface IMarkerFileService
    {
        void CreateMarkerFile(string folder);
    }
}
