/*
 * Outcome of a property write: the possibly replaced instance, other properties the write
 * affected, and whether everything should be refreshed.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.DataAccess;

public readonly struct SetResult
{
    /// <summary>
    /// Reload carries no instance and no side effects and only asks for a full refresh.
    /// </summary>
    public static readonly SetResult Reload = new(null, null, true);

    public SetResult()
    {
        Instance = null;
        SideEffects = System.Array.Empty<Property>();
        RefreshAll = false;
    }

    public SetResult(object instance, IReadOnlyCollection<Property> sideEffects = null, bool refreshAll = false)
    {
        Instance = instance;
        // Neither constructor leaves SideEffects null, since a null argument becomes an empty
        // array.
        SideEffects = sideEffects ?? System.Array.Empty<Property>();
        RefreshAll = refreshAll;
    }

    public object Instance { get; }
    public IReadOnlyCollection<Property> SideEffects { get; }
    public bool RefreshAll { get; }
}
