using System;
using System.Linq;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalVisibility
{
	/// <summary>
	/// A property hidden while a condition on the edited objects of a type holds.
	/// </summary>
	public sealed class VisibilityCondition
	{
		public VisibilityCondition(Type objectType, Func<object, bool> hiddenWhen)
		{
			ObjectType = objectType;
			HiddenWhen = hiddenWhen;
		}

		public Type ObjectType { get; }

		public Func<object, bool> HiddenWhen { get; }
	}

	public static class ConditionalVisibilityParameters
	{
		public static readonly Parameter<VisibilityCondition> HiddenWhen = new Parameter<VisibilityCondition>("hidden_when");
	}

	public static class PropertyConfigurationVisibilityExtension
	{
		/// <summary>
		/// Hides the property while the condition holds for the edited objects of the type
		/// (ConditionalVisibilityPropertyMutator shows or hides it).
		/// </summary>
		public static PropertyConfiguration<TType> MakeHiddenWhen<TType>(this PropertyConfiguration<TType> configuration, Func<TType, bool> condition)
		{
			return configuration.WithParameter(ConditionalVisibilityParameters.HiddenWhen,
				new VisibilityCondition(typeof(TType), x => condition((TType)x)));
		}
	}

	/// <summary>
	/// Shows or hides the properties marked MakeHiddenWhen when the grid opens its objects, when
	/// they are set and after each change of a value: a property is hidden when its condition holds
	/// for every edited object of its type, and shown as soon as one of them does not meet it.
	/// </summary>
	public class ConditionalVisibilityPropertyMutator : IInitializePropertyMutator, IValuesSetPropertyMutator, IValuePropertyMutator
	{
		public bool IsEnabled(IPropertyServiceContext context)
		{
			return true;
		}

		public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context)
		{
			return Evaluate(context);
		}

		public IPropertyMutatorOutput OnValuesSet(IPropertyServiceContext context)
		{
			return Evaluate(context);
		}

		public IPropertyMutatorOutput OnValueChange(IPropertyServiceContext context, Property property)
		{
			return Evaluate(context);
		}

		private static IPropertyMutatorOutput Evaluate(IPropertyServiceContext context)
		{
			var output = new PropertyMutatorOutput();
			foreach (var item in context.Properties)
			{
				VisibilityCondition condition = item.Value.Parameters.Get(ConditionalVisibilityParameters.HiddenWhen, (VisibilityCondition)null);
				if (condition == null)
				{
					continue;
				}

				var objects = context.Objects.Where(condition.ObjectType.IsInstanceOfType).ToList();
				bool hidden = objects.Count > 0 && objects.All(condition.HiddenWhen);
				PGVisibility visibility = item.Value.Parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
				output.Modify(item.Key, item.Value.Parameters.Set(PropertyParameter.Visibility, visibility.ChangeByForce(hidden)));
			}

			return output;
		}
	}
}
