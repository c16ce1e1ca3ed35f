/*
 * Immutable display settings for a group: a non-empty name and a visibility flag. They change only
 * through the With methods, which return new instances.
 */
using PrideZa.PropertyGrid.Common.NumericSteps;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common
{
  public sealed class GroupMetainfo
  {
    public GroupMetainfo(string displayName, bool isVisible = true)
    {
      Ensure.NotEmpty(displayName, nameof(displayName));
      
      DisplayName = displayName;
      IsVisible = isVisible;
    }

    /// <summary>
    /// This private constructor allows an empty name, which the public constructor and
    /// WithDisplayName both reject. The group is visible by default.
    /// </summary>
    private GroupMetainfo()
    {
      DisplayName = string.Empty;
      IsVisible = true;
    }

    public string DisplayName { get; }

    public bool IsVisible { get; }

    public GroupMetainfo WithDisplayName(string displayName)
    {
      Ensure.NotEmpty(displayName, nameof(displayName));

      return new GroupMetainfo(displayName, IsVisible);
    }

    public GroupMetainfo WithVisibility(bool isVisible)
    {
      return new GroupMetainfo(DisplayName, isVisible);
    }
  }
}
