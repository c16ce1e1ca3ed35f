/*
 * Builds an id from PgId, or from Name when PgId is null, with each '-' replaced by '_'. The
 * result is null only when both are null.
 */
using System;

namespace SyneLin.Controls.PropertyGrid
{
    public static class PropertyGridItemExtensions
    {
        public static string GetUid(this IPropertyGridItem item)
        {
            var pgId = item.PgId ?? item.Name;

            return pgId?.Replace('-', '_');
        }
    }
}
