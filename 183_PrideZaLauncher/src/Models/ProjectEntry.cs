using CommunityToolkit.Mvvm.ComponentModel;

namespace PrideZa.Launcher.Models;

/// <summary>
/// Represents a project entry with its location, type and availability.
/// </summary>
public partial class ProjectEntry : ObservableObject
{
    /// <summary>
    /// Gets or sets the location of the project.
    /// </summary>
    [ObservableProperty]
    private Uri path;

    /// <summary>
    /// Gets or sets the type of the project.
    /// </summary>
    [ObservableProperty]
    private ProjectType type;

    /// <summary>
    /// Gets or sets a value indicating whether the project entry is enabled.
    /// </summary>
    [ObservableProperty]
    private bool isEnabled;

    /// <summary>
    /// Writes the backing fields directly, so construction raises no PropertyChanged events.
    /// </summary>
    public ProjectEntry(Uri path, ProjectType type, bool isEnabled)
    {
        this.path = path;
        this.type = type;
        this.isEnabled = isEnabled;
    }
}
