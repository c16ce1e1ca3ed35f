using CommunityToolkit.Mvvm.ComponentModel;

namespace PrideZa.Launcher.Models;

/// <summary>
/// Represents the state of a module.
/// </summary>
public partial class ModuleState(string name, string displayName, bool isEnabled = false) : ObservableObject
{
    /// <summary>
    /// Gets the name of the module.
    /// </summary>
    public string Name { get; } = name;

    /// <summary>
    /// Gets the displayed name of the module.
    /// </summary>
    public string DisplayName { get; } = displayName;

    /// <summary>
    /// Gets or sets a value indicating whether the module is activated.
    /// </summary>
    [ObservableProperty]
    private bool isEnabled = isEnabled;
 }
