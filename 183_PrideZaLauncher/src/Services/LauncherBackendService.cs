/*
 * Talks to the launcher backend over HttpClient, using paths relative to the client's base
 * address, and loads tile HTML either over HTTP or from local files next to the application
 * assembly. Request failures in FetchInitialDataAsync and FetchHtmlAsync are caught and answered
 * with bundled offline or error pages. The offline page is chosen only when IConnectivityService
 * judges the failure to be lost connectivity. Local pages pass through TranslateHtmlContent, which
 * fills their placeholders from the application's resources.
 */
using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.IO;
using System.Net.Http.Json;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Diagnostics;
using PrideZa.Launcher.Models;
using PrideZa.Launcher.Other;
using PrideZa.Launcher.Properties;
namespace PrideZa.Launcher.Services;
public class LauncherBackendService : ILauncherBackendService
{
    /// <summary>
    /// Selects which bundled HTML page stands in for content that failed to load.
    /// </summary>
    private enum ErrorReason
    {
        ComputerIsOffline,
        Other
    }

    private readonly HttpClient httpClient;

    private readonly IFileSystem fileSystem;

    private readonly IIdeaLogger ideaLogger;

    private readonly IConnectivityService connectivityService;

    public LauncherBackendService(HttpClient httpClient, IFileSystem fileSystem, IIdeaLogger ideaLogger, IConnectivityService connectivityService)
    {
        this.httpClient = httpClient;
        this.fileSystem = fileSystem;
        this.ideaLogger = ideaLogger;
        this.connectivityService = connectivityService;
    }

    public async Task<Response> FetchInitialDataAsync(Version currentVersion, CancellationToken cancellationToken)
    {
        try
        {
            Response response = await httpClient.GetFromJsonAsync<Response>($"/1.0/start?version={currentVersion}", Global.SerializerOptions, cancellationToken);
            // GetFromJsonAsync yields null when the body is JSON null; throwing here routes that
            // case to the generic error response.
            if (response == null)
            {
                throw new SerializationException("Response is null");
            }
            return response;
        }
        catch (HttpRequestException ex) when (connectivityService.IsUserOffline(ex))
        {
            // Only an HttpRequestException judged offline reaches here; every other failure,
            // including the null body above and cancellation, falls to the error branch.
            ideaLogger.LogInformation("Serving offline content because the system is probably offline", ex);
            return GenerateErrorResponse(ErrorReason.ComputerIsOffline);
        }
        catch (Exception ex2)
        {
            ideaLogger.LogError("Serving error content because of service failure", ex2);
            return GenerateErrorResponse(ErrorReason.Other);
        }
    }

    public async Task<string> FetchHtmlAsync(Uri uri, CancellationToken cancellationToken)
    {
        try
        {
            // A file URI is read from disk only if it resolves inside the application directory;
            // anything else, including a relative URI, goes through HttpClient.
            if (uri.IsAbsoluteUri && uri.Scheme == Uri.UriSchemeFile)
            {
                if (!IsInLocalContentDirectory(uri))
                {
                    throw new InvalidOperationException("Local tile content must be located in the application directory");
                }
                return await GetLocalContentAsync(uri, cancellationToken);
            }
            HttpResponseMessage httpResponseMessage = await httpClient.GetAsync(uri, cancellationToken);
            // A non-success status throws HttpRequestException without a socket cause, so it leads
            // to the error page rather than the offline page.
            httpResponseMessage.EnsureSuccessStatusCode();
            return await httpResponseMessage.Content.ReadAsStringAsync(cancellationToken);
        }
        catch (HttpRequestException ex) when (connectivityService.IsUserOffline(ex))
        {
            ideaLogger.LogInformation("Serving offline content because the system is probably offline", ex);
            return await GetLocalContentAsync(GetErrorContentPath(ErrorReason.ComputerIsOffline), cancellationToken);
        }
        catch (Exception exception)
        {
            ideaLogger.LogError("Serving error content because of service failure", exception);
            return await GetLocalContentAsync(GetErrorContentPath(ErrorReason.Other), cancellationToken);
        }
    }

    public async Task SendFeedbackAsync(FeedbackRequest feedback, CancellationToken cancellationToken)
    {
        (await httpClient.PostAsJsonAsync("/1.0/feedback", feedback, Global.SerializerOptions, cancellationToken)).EnsureSuccessStatusCode();
    }

    /// <summary>
    /// Reads the file at the URI's local path and fills its placeholders; exceptions from the read
    /// are not caught here, including when it is called from the fallback branches.
    /// </summary>
    private async Task<string> GetLocalContentAsync(Uri path, CancellationToken cancellationToken)
    {
        return TranslateHtmlContent(await fileSystem.File.ReadAllTextAsync(path.LocalPath, cancellationToken));
    }

    /// <summary>
    /// Builds a single tile that stretches over the whole grid from the top-left, with no business
    /// messages and no update.
    /// </summary>
    private static Response GenerateErrorResponse(ErrorReason errorReason)
    {
        return new Response(new List<Tile>
        {
            new Tile(GetErrorContentPath(errorReason), new Layout(Row.Top, Column.Left, Size.Stretched, Size.Stretched))
        }, new List<BusinessMessage>(), null);
    }

    private static string GetLocalContentDirectory()
    {
        // Returns the folder containing this assembly's file, where the bundled pages are looked
        // up.
        return Path.GetDirectoryName(Assembly.GetAssembly(typeof(LauncherBackendService)).Location);
    }

    private static bool IsInLocalContentDirectory(Uri uri)
    {
        string baseDirectory = Path.GetFullPath(GetLocalContentDirectory());
        // The trailing separator makes the prefix check match whole folder names: with base
        // C:\App\, a path under C:\AppData\ is rejected, whereas a bare prefix of C:\App would
        // accept it.
        if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar))
        {
            baseDirectory += Path.DirectorySeparatorChar;
        }
        // GetFullPath resolves .. segments first, so C:\App\..\x.html becomes C:\x.html and fails
        // the check; the comparison ignores case.
        string fullPath = Path.GetFullPath(uri.LocalPath);
        return fullPath.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase);
    }

    private static Uri GetErrorContentPath(ErrorReason errorReason)
    {
        // Builds an absolute file URI from the combined path; any value other than the two known
        // reasons throws.
        return new Uri(Path.Combine(GetLocalContentDirectory(), errorReason switch
        {
            ErrorReason.ComputerIsOffline => "OfflineContent.html",
            ErrorReason.Other => "ErrorContent.html",
            _ => throw new ArgumentOutOfRangeException("errorReason", $"Not expected value: {errorReason}"),
        }));
    }

    private static string TranslateHtmlContent(string originalContent)
    {
        // Replaces each {{Key}}, where Key is ASCII letters and digits only, with the resource
        // string named Key. Unknown keys keep the placeholder, so {{Missing}} stays as written.
        return Regex.Replace(originalContent, "\\{\\{([a-zA-Z0-9]+)\\}\\}", (Match match) => Resources.ResourceManager.GetString(match.Groups[1].Value) ?? match.Value);
    }
}
