using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Creator;

/// <summary>
/// Where resources register the presenters, mutators and validators of their grids.
/// </summary>
public interface IPropertyGridRepository
{
    void Add(IPresenterBuilder presenterBuilder, int priority = int.MinValue);

    void Add(IPropertyMutator mutator, int priority = int.MinValue);

    void Add(IPropertyValidator validator, int priority = int.MinValue);
}

/// <summary>
/// Collects resources and makes property grids set up by all of them.
/// </summary>
public interface IPropertyGridCreator : IPropertyGridRepository
{
    void Add(IPropertyGridResource builder);

    void Add<T>(IPropertyGridResource<T> builder);

    IPropertyGridCreator Copy();

    IPropertyGrid Create();
}

/// <summary>
/// Declares groups (and registers whatever else it needs) for any grid.
/// </summary>
public interface IPropertyGridResource
{
    void Setup(PGBuilder builder, IPropertyGridRepository repository);
}

/// <summary>
/// Declares the groups and properties of objects of type T.
/// </summary>
public interface IPropertyGridResource<T>
{
    void Setup(PGBuilder<T> builder, IPropertyGridRepository repository);
}
