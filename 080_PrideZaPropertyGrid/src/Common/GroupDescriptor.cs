/*
 * Pairs a group's starting metainfo, which must not be null, with the sorting key used to order
 * it. Both are fixed once constructed.
 */
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common
{
  public sealed class GroupDescriptor
  {
    public GroupDescriptor(GroupMetainfo metainfo, SortingKey sortingKey)
    {
      Ensure.NotNull(metainfo, nameof(metainfo));

      InitialMetainfo = metainfo;
      SortingKey = sortingKey;
    }

    public GroupMetainfo InitialMetainfo { get; }

    public SortingKey SortingKey { get; }
  }
}
