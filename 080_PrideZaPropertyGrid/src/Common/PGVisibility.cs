using System;
using System.Collections.Generic;
using System.Linq;
namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Visibility state of a property.
/// </summary>
public record PGVisibility(bool CollapsedByForce, bool CollapsedByExpander = false, bool CollapsedByPgRoot = false);

/// <summary>
/// Static Common methods for the Record PGVisibility.
/// </summary>
public static class PGVisibilityHelper
{
    /// <summary>
    /// Property visible.
    /// </summary>
    public static PGVisibility Visible { get; } = new (false, false, false);
    
    /// <summary>
    /// Fold two Objects
    /// </summary>
    /// <param name="obj1">An PGVisibility object.</param>
    /// <param name="obj2">An PGVisibility.</param>
    /// <returns>Return new PGVisibility with Properties collapsed when some of the arguments are collapsed.</returns>
    public static PGVisibility Fold(PGVisibility obj1, PGVisibility obj2) 
        => Fold([obj1, obj2]);

    /// <summary>
    /// Fold an IEnumerable of PGVisibility objects.
    /// </summary>
    /// <param name="items">An IEnumerable of PGVisibility</param>
    /// <returns>Return new PGVisibility with Properties collapsed when some elements are collapsed.</returns>
    public static PGVisibility Fold(IEnumerable<PGVisibility> items)
      => new(
            items.Any(e => e.CollapsedByForce),
            items.Any(e => e.CollapsedByExpander),
            items.Any(e => e.CollapsedByPgRoot)
        );

    /// <summary>
    /// Check if the Header is visible.
    /// </summary>
    /// <param name="pgVis">PGVisibility object</param>
    /// <returns>Returns if the Header is visible.</returns>
    public static bool IsHeaderVisible(this PGVisibility pgVis)
        => !pgVis.CollapsedByForce && !pgVis.CollapsedByPgRoot;

    /// <summary>
    /// Check if the PGVisibility Object is visible.
    /// </summary>
    /// <param name="pgVis">PGVisibility object.</param>
    /// <returns>Returns if the PGVisibility object is visible.</returns>
    public static bool IsVisible(this PGVisibility pgVis) 
        => !pgVis.CollapsedByForce && !pgVis.CollapsedByExpander && !pgVis.CollapsedByPgRoot;

    /// <summary>
    /// Change the state of CollapsedByExpander.
    /// </summary>
    /// <param name="pgVis">PGVisibility object.</param>
    /// <param name="collapsed">State to set to CollapsedByExpander.</param>
    /// <returns>Return new PGVisibility object with changed collapsed.</returns>
    public static PGVisibility ChangeByExpander(this PGVisibility pgVis, bool collapsed) 
        => pgVis with { CollapsedByExpander = collapsed };

    /// <summary>
    /// Change the state of CollapsedByForce.
    /// </summary>
    /// <param name="pgVis">PGVisibility object.</param>
    /// <param name="collapsed">State to set the CollapsedByForce.</param>
    /// <returns>Return new PGVisibility object with changed collapsed.</returns>

    public static PGVisibility ChangeByForce(this PGVisibility pgVis, bool collapsed) 
        => pgVis with { CollapsedByForce = collapsed };

    /// <summary>
    /// Change the state of CollapsedByPgRoot.
    /// </summary>
    /// <param name="pgVis">PGVisibility object.</param>
    /// <param name="collapsed">State to set the CollapsedByPgRoot.</param>
    /// <returns>Return new PGVisibility object with changed collapsed.</returns>
    public static PGVisibility ChangeByRoot(this PGVisibility pgVis, bool collapsed) 
        => pgVis with { CollapsedByPgRoot = collapsed };
}
