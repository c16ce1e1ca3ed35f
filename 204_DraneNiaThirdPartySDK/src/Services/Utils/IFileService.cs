namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// File system look-ups of the SDK, kept behind an interface so they can be replaced in tests.
    /// </summary>
    public interface IFileService
    {
        bool Exists(string path);
    }
}
