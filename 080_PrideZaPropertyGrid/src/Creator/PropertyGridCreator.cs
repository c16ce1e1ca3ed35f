/*
 * Collects grid resources, presenter builders, mutators and validators, then builds a fresh
 * PropertyGrid from them on each Create call. A resource is set up at once when added, into its
 * own PGBuilder, and Create later commits that builder to the new grid. The other parts are kept
 * with a priority and registered in the order they were added. Copy gives a new creator that
 * starts with the same entries.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Utils;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Creator;

public class PropertyGridCreator : IPropertyGridCreator
{
    private readonly List<PGBuilder> _builders = new();
    private readonly List<(IPresenterBuilder, int)> _presenterBuilders = new();
    private readonly List<(IPropertyMutator, int)> _mutators = new();
    private readonly List<(IPropertyValidator, int)> _validators = new();

    public void Add(IPropertyGridResource builder)
    {
        Ensure.NotNull(builder, nameof(builder));

        var contextBuilder = new PGBuilder();
        // Setup receives this creator as well as its own builder, and its work happens now, not at
        // Create time.
        builder.Setup(contextBuilder, this);
        _builders.Add(contextBuilder);
    }

    public void Add<T>(IPropertyGridResource<T> builder)
    {
        Ensure.NotNull(builder, nameof(builder));

        var contextBuilder = new PGBuilder<T>();
        builder.Setup(contextBuilder, this);
        _builders.Add(contextBuilder);
    }

    /// <summary>
    /// The default priority, int.MinValue, is the lowest value an int can hold.
    /// </summary>
    public void Add(IPresenterBuilder presenterBuilder, int priority = int.MinValue)
    {
        Ensure.NotNull(presenterBuilder, nameof(presenterBuilder));

        _presenterBuilders.Add((presenterBuilder, priority));
    }

    public void Add(IPropertyMutator mutator, int priority = int.MinValue)
    {
        Ensure.NotNull(mutator, nameof(mutator));

        _mutators.Add((mutator, priority));
    }

    public void Add(IPropertyValidator validator, int priority = int.MinValue)
    {
        Ensure.NotNull(validator, nameof(validator));

        _validators.Add((validator, priority));
    }

    public IPropertyGridCreator Copy()
    {
        var newCreator = new PropertyGridCreator();
        // Only the lists are copied, so both creators share the same PGBuilder instances. Adds
        // made to either creator afterwards do not reach the other.
        newCreator._builders.AddRange(_builders);
        newCreator._presenterBuilders.AddRange(_presenterBuilders);
        newCreator._mutators.AddRange(_mutators);
        newCreator._validators.AddRange(_validators);
        return newCreator;
    }

    public IPropertyGrid Create()
    {
        var grid = new PropertyGrid();

        // Every grid gets a TypedDataTypeConverter at the lowest priority, registered before any
        // builder commits.
        grid.RegisterDataTypeConverter(new TypedDataTypeConverter(), int.MinValue);

        foreach (var builder in _builders)
        {
            // Builders are committed before presenters, mutators and validators are registered, in
            // that fixed order.
            builder.Commit(grid);
        }

        foreach (var (presenterBuilder, priority) in _presenterBuilders)
        {
            grid.RegisterPresenterBuilder(presenterBuilder, priority);
        }

        foreach (var (mutator, priority) in _mutators)
        {
            grid.RegisterPropertyMutator(mutator, priority);
        }

        foreach (var (validator, priority) in _validators)
        {
            grid.RegisterPropertyValidator(validator, priority);
        }

        return grid;
    }
}
