/*
 * An immutable pair of optional sort keys, primary then secondary, either of which may be null
 * when unset.
 */
#nullable enable

namespace PrideZa.PropertyGrid.Common
{
    public sealed class SortingKey
    {
        public int? Primary { get; }

        public int? Secondary { get; }

        public SortingKey(int? primary = null, int? secondary = null)
        {
            Primary = primary;
            Secondary = secondary;
        }
    }
}
