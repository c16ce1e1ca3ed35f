/*
 * Describes objects of type TType in the property grid and lets a subclass react to grid events. A
 * subclass builds its layout in Setup and calls the Enable methods it needs; each one adds a
 * private mutator to the repository, passing int.MinValue with it. Each mutator holds this
 * resource and passes its event on to one overridable Mutate hook, which returns null unless the
 * subclass overrides it. A mutator takes part only when the context contains at least one TType
 * object, and the update mutator sends both initialize and values-set events to the same
 * MutateOnUpdated hook.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using System.Linq;

namespace PrideZa.PropertyGrid.Resources
{
	public abstract class AbstractResource<TType> : IPropertyGridResource<TType>
	{
		public abstract void Setup(PGBuilder<TType> builder, IPropertyGridRepository repository);

		protected void EnableInitialize(IPropertyGridRepository repository)
		{
			// The mutator keeps a reference to this instance, so the hook it calls runs on the
			// resource that enabled it.
			repository.Add(new InitializeMutator(this), int.MinValue);
		}

		protected void EnableValuesSetMutator(IPropertyGridRepository repository)
		{
			repository.Add(new ValuesSetMutator(this), int.MinValue);
		}

		protected void EnableValueChangeMutator(IPropertyGridRepository repository)
		{
			repository.Add(new ValueChangeMutator(this), int.MinValue);
		}

		protected void EnableUpdateMutator(IPropertyGridRepository repository)
		{
			repository.Add(new UpdateMutator(this), int.MinValue);
		}

		/// <summary>
		/// A hook is reached only after its matching Enable method has registered a mutator;
		/// overriding it alone has no effect.
		/// </summary>
		protected virtual IPropertyMutatorOutput MutateOnInitialize(IPropertyServiceContext context)
		{
			return null;
		}

		protected virtual IPropertyMutatorOutput MutateOnValuesSet(IPropertyServiceContext context)
		{
			return null;
		}

		/// <summary>
		/// Unlike the other hooks, this one also receives the property whose value changed.
		/// </summary>
		protected virtual IPropertyMutatorOutput MutateOnValueChange(IPropertyServiceContext context, Property property)
		{
			return null;
		}

		protected virtual IPropertyMutatorOutput MutateOnUpdated(IPropertyServiceContext context)
		{
			return null;
		}

		private sealed class InitializeMutator : IInitializePropertyMutator, IPropertyMutator
		{
			private readonly AbstractResource<TType> _resource;

			internal InitializeMutator(AbstractResource<TType> resource)
			{
				_resource = resource;
			}

			public bool IsEnabled(IPropertyServiceContext context)
			{
				// Any is true when at least one object is a TType, so a mixed selection still
				// enables the mutator; an empty object list disables it.
				return context.Objects.Any(x => x is TType);
			}

			public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context)
			{
				return _resource.MutateOnInitialize(context);
			}
		}

		private sealed class ValuesSetMutator : IValuesSetPropertyMutator, IPropertyMutator
		{
			private readonly AbstractResource<TType> _resource;

			internal ValuesSetMutator(AbstractResource<TType> resource)
			{
				_resource = resource;
			}

			public bool IsEnabled(IPropertyServiceContext context)
			{
				return context.Objects.Any(x => x is TType);
			}

			public IPropertyMutatorOutput OnValuesSet(IPropertyServiceContext context)
			{
				return _resource.MutateOnValuesSet(context);
			}
		}

		private sealed class ValueChangeMutator : IValuePropertyMutator, IPropertyMutator
		{
			private readonly AbstractResource<TType> _resource;

			internal ValueChangeMutator(AbstractResource<TType> resource)
			{
				_resource = resource;
			}

			public bool IsEnabled(IPropertyServiceContext context)
			{
				return context.Objects.Any(x => x is TType);
			}

			public IPropertyMutatorOutput OnValueChange(IPropertyServiceContext context, Property property)
			{
				return _resource.MutateOnValueChange(context, property);
			}
		}

		/// <summary>
		/// Implements both the initialize and the values-set interfaces, so one registration runs
		/// MutateOnUpdated on both events.
		/// </summary>
		private sealed class UpdateMutator : IInitializePropertyMutator, IPropertyMutator, IValuesSetPropertyMutator
		{
			private readonly AbstractResource<TType> _resource;

			internal UpdateMutator(AbstractResource<TType> resource)
			{
				_resource = resource;
			}

			public bool IsEnabled(IPropertyServiceContext context)
			{
				return context.Objects.Any(x => x is TType);
			}

			public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context)
			{
				return _resource.MutateOnUpdated(context);
			}

			public IPropertyMutatorOutput OnValuesSet(IPropertyServiceContext context)
			{
				return _resource.MutateOnUpdated(context);
			}
		}
	}
}
