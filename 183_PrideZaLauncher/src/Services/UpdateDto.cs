/*
 * Carries an available update's version and the URI to download it from.
 */
namespace PrideZa.Launcher.Services;

public record UpdateDto(Version Version, Uri DownloadUri);
