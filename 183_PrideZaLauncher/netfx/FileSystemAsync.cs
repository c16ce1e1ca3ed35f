// The async file members of System.IO.Abstractions' IFile, which its .NET Framework build lacks
// (the launcher's services were written against its .NET 6 build): the same reads and writes,
// done at once.
using System.IO.Abstractions;
using System.Text;

namespace PrideZa.Launcher.Services;

internal static class FileSystemAsync
{
    public static Task<string> ReadAllTextAsync(this IFile file, string path, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        return Task.FromResult(file.ReadAllText(path));
    }

    public static Task WriteAllTextAsync(this IFile file, string path, string? contents, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        file.WriteAllText(path, contents);
        return Task.CompletedTask;
    }
}
