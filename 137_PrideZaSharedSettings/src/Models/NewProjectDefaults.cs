/*
 * Wraps the initial design code settings that apply to new projects.
 */
namespace PrideZa.SharedSettings.Models;

public class NewProjectDefaults
{
    public InitialSettings InitialSettings { get; set; }
}
