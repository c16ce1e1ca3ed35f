/*
 * Immutable snapshot of a group's metainfo, collapsed flag and automation id, with no argument
 * checks. WithCollapsed copies the other two values into a new instance.
 */
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common
{
  public sealed class GroupState
  {
    public GroupState(GroupMetainfo metainfo, bool isCollapsed, string automationId)
    {
      Metainfo = metainfo;
      IsCollapsed = isCollapsed;
      AutomationId = automationId;
    }

    public GroupMetainfo Metainfo { get; }

    public bool IsCollapsed { get; }

    public string AutomationId { get; }

    public GroupState WithCollapsed(bool isCollapsed)
    {
      return new GroupState(Metainfo, isCollapsed, AutomationId);
    }
  }
}
