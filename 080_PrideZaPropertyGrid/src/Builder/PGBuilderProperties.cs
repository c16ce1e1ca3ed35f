/*
 * Extension methods that turn a getter, an optional setter, a PropertyInfo, a property name or a
 * lambda expression into a PropertyConfiguration registered on a builder. Each path builds a
 * Property from an id and a value type, then registers the single configuration object as both
 * descriptor and data access configurator. Reflection and expression paths derive the id from the
 * assembly name, full type name and member name or expression text. They add a setter only when
 * the member is writable, so other properties end up read-only in their descriptor.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder;

public static class PGBuilderProperties
{
  /// <summary>
  /// Adds read-only property with only getter.
  /// </summary>
  public static PropertyConfiguration<TType> AddProperty<TType, TProperty>(this PGBuilder<TType> builder, string id,
    Func<TType, TProperty> getter)
  {
    // Both lists hold this same object, so later With calls on the returned configuration affect
    // display and value access alike.
    PropertyConfiguration<TType> configuration = new(new Property(id, typeof(TProperty)));
    builder.AddProperty(configuration);
    builder.AddPropertyDataAccess(configuration);

    return configuration.WithGetter(getter);
  }

  /// <summary>
  /// Adds read/write property with getter and setter.
  /// </summary>
  public static PropertyConfiguration<TType> AddProperty<TType, TProperty>(this PGBuilder<TType> builder, string id,
    Func<TType, TProperty> getter, Action<TType, TProperty> setter)
  {
    PropertyConfiguration<TType> configuration = new(new Property(id, typeof(TProperty)));
    builder.AddProperty(configuration);
    builder.AddPropertyDataAccess(configuration);

    return configuration.WithGetter(getter).WithSetter(setter);
  }

  /// <summary>
  /// Adds read/write property with getter and setter.
  /// Setter must return an object to be set.
  /// </summary>
  public static PropertyConfiguration<TType> AddProperty<TType, TProperty>(this PGBuilder<TType> builder, string id,
    Func<TType, TProperty> getter, Func<TType, TProperty, TType> setter)
  {
    PropertyConfiguration<TType> configuration = new(new Property(id, typeof(TProperty)));
    builder.AddProperty(configuration);
    builder.AddPropertyDataAccess(configuration);

    return configuration.WithGetter(getter).WithSetter(setter);
  }

  /// <summary>
  /// Adds read/write property using reflection with PropertyInfo.
  /// </summary>
  public static PropertyConfiguration<TType> AddProperty<TType>(this PGBuilder<TType> builder, PropertyInfo property)
  {
    // The id uses the declaring type, so a property inherited from Base in assembly A gets an id
    // such as "A::Ns.Base::Length".
    Type type = property.DeclaringType;
    PropertyConfiguration<TType> configuration =
      new(new Property($"{type.Assembly.GetName().Name}::{type.FullName}::{property.Name}", property.PropertyType));
    configuration.WithGetter(x => property.GetValue(x));
    builder.AddProperty(configuration);
    builder.AddPropertyDataAccess(configuration);

    // Without a setter, GetDescriptor marks the property read-only because its setter stays null.
    if (property.CanWrite)
    {
      configuration.WithSetter((instance, value) =>
      {
        // Boxing once lets SetValue change a struct in the box rather than a temporary copy;
        // unboxing then returns the modified value.
        object boxed = instance;
        property.SetValue(boxed, value);
        return (TType)boxed;
      });
    }

    return configuration;
  }

  public static PropertyConfiguration<TType> AddProperty<TType>(this PGBuilder<TType> builder, string propertyName)
  {
    // GetProperty(string) searches only public instance and static members, inherited ones
    // included.
    PropertyInfo propertyInfo = typeof(TType).GetProperty(propertyName) ??
                                throw new ArgumentException("Property not found.");
    return AddProperty(builder, propertyInfo);
  }

  /// <summary>
  /// Adds read/write property using expression.
  /// </summary>
  /// <param name="suffix">
  /// Use suffix to uniquely identify the property in case there are dynamic properties with the same expression, e.g. sections[0].Length.
  /// </param>
  public static PropertyConfiguration<TType> AddProperty<TType, TProperty>(this PGBuilder<TType> builder, Expression<Func<TType, TProperty>> expression, string suffix = "")
  {

    // A body such as x => x.Name is a member access; something like x => x.Items.Count + 1 falls
    // to the read-only lambda path.
    if (expression.Body is MemberExpression memberExpression)
    {
      return AddMemberAccessProperty(builder, expression, memberExpression, suffix);
    }
    else
    {
      return AddLambdaProperty(builder, expression, suffix);
    }
  }

  private static PropertyConfiguration<TType> AddMemberAccessProperty<TType, TProperty>(PGBuilder<TType> builder, Expression<Func<TType, TProperty>> expression, MemberExpression memberExpression, string suffix = "")
  {
    bool isWritable = false;
    if (memberExpression.Member is PropertyInfo pi)
    {
      isWritable = pi.CanWrite;
    }
    else if (memberExpression.Member is FieldInfo fi)
    {
      // Readonly fields count as not writable, so they get only a getter.
      isWritable = !fi.IsInitOnly;
    }
    else
    {
      throw new ArgumentException("Expression is not a member access expression");
    }

    // create a scalar property based on the compiled expression
    var getter = expression.Compile();
    Type type = typeof(TType);
    // The expression text includes the lambda parameter name, so x => x.Name and y => y.Name
    // produce different ids.
    var uniquePropertyId = $"{type.Assembly.GetName().Name}::{type.FullName}::{expression}";
    if (suffix != "")
    {
      // The suffix is appended with no separator, for example "...::x => x.Items[0].Length" plus
      // "0".
      uniquePropertyId += suffix;
    }

    if (isWritable)
    {
      var parameter = expression.Parameters[0];
      var parameterLambda = Expression.Parameter(typeof(TProperty), "value");
      var binaryBody = Expression.Assign(expression.Body, parameterLambda);
      // Compiles (x, value) => { x.Member = value; return x; }, so for a struct target the caller
      // receives the assigned copy.
      var assign = Expression.Lambda<Func<TType, TProperty, TType>>(Expression.Block(binaryBody, parameter), parameter, parameterLambda).Compile();
      return AddProperty(builder, uniquePropertyId, getter, (TType instance, TProperty value) =>
      {
        return assign(instance, value);
      });
    }
    else
    {
      return AddProperty(builder, uniquePropertyId, getter);
    }
  }

  /// <summary>
  /// Arbitrary lambdas cannot be assigned to, so only a compiled getter is registered.
  /// </summary>
  private static PropertyConfiguration<TType> AddLambdaProperty<TType, TProperty>(PGBuilder<TType> builder, Expression<Func<TType, TProperty>> expression, string suffix = "")
  {
    Type type = typeof(TType);
    // the expression is treated as read-only lambda expression
    var uniquePropertyId = $"{type.Assembly.GetName().Name}::{type.FullName}::{expression}";
    if (suffix != "")
    {
      uniquePropertyId += suffix;
    }

    var getter = expression.Compile();
    return AddProperty(builder, uniquePropertyId, getter);
  }
}
