/*
 * Keeps registered value validators and global validators in two lists, each entry wrapped in a
 * box that holds a random key, a priority and an enabled flag, ordered highest priority first.
 * EnsureEnabled sets each flag for a given context, and both validation paths then run only the
 * enabled boxes. ValidateValue gathers per-property results keyed by box key, while ValidateGlobal
 * writes each global validator's output into the properties of the context's State. An exception
 * from a validator is logged and treated as no result, or as disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.DataAccess;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Core.Validation
{
    internal class PropertyValidatorManager
    {
        #region Constants and Fields

        private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.core.validation.propertyvalidationmanager");

        /// <summary>
        /// Add keeps this list in descending priority order, so validation runs in that order.
        /// </summary>
        private readonly List<Box<IPropertyValueValidator>> _valueValidators = new();

        private readonly List<Box<IPropertyGlobalValidator>> _globalValidators = new();

        #endregion

        #region Internal Methods

        /// <summary>
        /// A validator implementing both interfaces registers only as a value validator; one
        /// implementing neither is ignored.
        /// </summary>
        internal void Register(IPropertyValidator validator, int priority)
        {
            if (validator is IPropertyValueValidator valueValidator)
            {
                Box<IPropertyValueValidator> box = new(valueValidator, priority);
                Add(_valueValidators, box);
            }
            else if (validator is IPropertyGlobalValidator globalValidator)
            {
                Box<IPropertyGlobalValidator> box = new(globalValidator, priority);
                Add(_globalValidators, box);
            }
        }

        /// <summary>
        /// Must run before ValidateValue or ValidateGlobal, which skip boxes whose flag is false;
        /// an IsEnabled that throws is logged and leaves that validator disabled.
        /// </summary>
        internal void EnsureEnabled(DataAccessContext context)
        {
            foreach (var validator in _valueValidators)
            {
                bool isEnabled = false;
                IPropertyValueValidator instance = validator.Instance;
                try
                {
                    isEnabled = instance.IsEnabled(context);
                }
                catch (Exception e)
                {
                    _logger.LogFail($"Error during checking if validator is enabled. Validator: {instance.GetType()}", e);
                }
                validator.IsEnabled = isEnabled;
            }

            foreach (var validator in _globalValidators)
            {
                bool isEnabled = false;
                IPropertyGlobalValidator instance = validator.Instance;
                try
                {
                    isEnabled = instance.IsEnabled(context);
                }
                catch (Exception e)
                {
                    _logger.LogFail($"Error during checking if validator is enabled. Validator: {instance.GetType()}", e);
                }
                validator.IsEnabled = isEnabled;
            }
        }

        /// <summary>
        /// Runs each enabled value validator in priority order and stores every non-null result
        /// under that box's key; a throwing validator is logged and adds nothing.
        /// </summary>
        internal PropertyValidation ValidateValue(DataAccessContext context, Property property, object value)
        {
            PropertyValidation validation = PropertyValidation.Empty;

            var validators = _valueValidators.Where(x => x.IsEnabled);
            foreach (var validator in validators)
            {
                ValidationResult result = null;
                try
                {
                    result = validator.Instance.Validate(context, property, value);
                }
                catch (Exception e)
                {
                    _logger.LogFail($"Error during validation. Validator: {validator.Instance.GetType()}", e);
                }

                if (result != null)
                {
                    validation = validation.Set(validator.Key, result);
                }
            }

            return validation;
        }

        internal PropertyValidation ValidateValue(DataAccessContext context, Property property, PropertyValue value)
        {
            PropertyValidation validation = PropertyValidation.Empty;

            var validators = _valueValidators.Where(x => x.IsEnabled);
            foreach (var validator in validators)
            {
                ValidationResult result = null;
                try
                {
                    // For several objects every value is validated, null results are dropped and
                    // the rest are merged in order; for example, results A, null, C give
                    // A.Merge(C). If all results are null the validator is skipped. An exception
                    // on any one object discards that validator's result for all of them.
                    if (value.IsSingleValue)
                    {
                        result = validator.Instance.Validate(context, property, value.ObjectValues[0]);
                    }
                    else
                    {
                        var results = value.ObjectValues
                            .Select(x => validator.Instance.Validate(context, property, x))
                            .Where(x => x != null)
                            .ToList();

                        if (results.Count == 0)
                            continue;

                        result = results.Aggregate((x, y) => x.Merge(y));
                    }
                }
                catch (Exception e)
                {
                    _logger.LogFail($"Error during validation. Validator: {validator.Instance.GetType()}", e);
                }

                if (result != null)
                {
                    validation = validation.Set(validator.Key, result);
                }
            }

            return validation;
        }

        /// <summary>
        /// Threads the context through the loop, so each global validator sees a State that already
        /// holds the results of the validators run before it; the last State is returned.
        /// </summary>
        internal State ValidateGlobal(DataAccessContext context)
        {
            var validators = _globalValidators.Where(x => x.IsEnabled);
            foreach (var validator in validators)
            {
                IPropertyValidatorOutput validations = null;
                try
                {
                    validations = validator.Instance.Validate(context);
                }
                catch (Exception e)
                {
                    _logger.LogFail($"Error during validation. Validator: {validator.Instance.GetType()}", e);
                }

                if (validations != null)
                {
                    // UpdateValidation sits outside the try, so its InvalidOperationException for
                    // an unknown property leaves this method.
                    State state = UpdateValidation(context.State, validator.Key, validations);
                    context = context.WithState(state);
                }
            }

            return context.State;
        }

        /// <summary>
        /// Each property in the output must already exist in the State; its result is stored under
        /// this validator's key, and the property is written back into a new State.
        /// </summary>
        private static State UpdateValidation(State state, Guid key, IPropertyValidatorOutput validations)
        {
            if (validations == null)
            {
                return state;
            }

            var properties = state.Properties;
            foreach ((Common.Property property, ValidationResult result) in validations.GetValidation())
            {
                if (!properties.TryGetValue(property, out PropertyState propertyState))
                {
                    throw new InvalidOperationException($"Property {property} not found.");
                }

                PropertyValidation propertyValidation = propertyState.Validation.Set(key, result);
                properties = properties.SetItem(property, propertyState.WithValidation(propertyValidation));
            }

            return state.WithProperties(properties);
        }

        #endregion

        #region Private Methods

        private static void Add<T>(List<Box<T>> collection, Box<T> box) where T : IPropertyValidator
        {
            collection.Add(box);
            // Descending comparison: priorities registered as 1, 5, 3 end up ordered 5, 3, 1.
            // List.Sort is not stable, so validators with equal priorities have no guaranteed
            // order.
            collection.Sort((x, y) => y.Priority.CompareTo(x.Priority));
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Key comes from Guid.NewGuid on each registration, so the same validator registered twice
        /// gets two boxes with different keys. IsEnabled stays false until EnsureEnabled sets it.
        /// </summary>
        private sealed class Box<T> where T : IPropertyValidator
        {
            public Guid Key { get; }

            public T Instance { get; }

            public int Priority { get; }

            public bool IsEnabled { get; set; }

            public Box(T instance, int priority)
            {
                Key = Guid.NewGuid();
                Instance = instance;
                Priority = priority;
            }
        }

        #endregion
    }
}
