/*
 * Adapts a list of per-property data-access configurators into AbstractDataAccess for TType, keyed
 * by each configurator's Property. Every lookup method finds the configurator for a property,
 * throwing ArgumentException for an unknown one. It then returns a delegate that forwards to that
 * configurator and ignores the IDataAccessContext argument. The getter, setter and converter
 * functions are fetched from the configurator each time the returned delegate runs, not when it is
 * requested. As a result, a missing converter only surfaces as InvalidOperationException when the
 * delegate is invoked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Builder
{
    internal class PGBuilderDataAccessAdapter<TType> : AbstractDataAccess<TType>
    {
        private readonly Dictionary<Property, IPropertyDataAccessConfigurator<TType>> _dataAccesses;
        
        public PGBuilderDataAccessAdapter(List<IPropertyDataAccessConfigurator<TType>> properties)
        {
            // ToDictionary throws ArgumentException if two configurators report equal Property
            // keys, using Property's own equality.
            _dataAccesses = properties.ToDictionary(x => x.GetProperty(), x => x);
        }

        public override IReadOnlyCollection<Property> GetProperties(IDataAccessContext context)
        {
            // The same set is returned for any context; Keys is a live view of the dictionary.
            return _dataAccesses.Keys;
        }
        
        public override Func<IDataAccessContext, TType, object?> GetGetter(Property property)
        {
            if (!_dataAccesses.TryGetValue(property, out IPropertyDataAccessConfigurator<TType>? dataAccess))
            {
                throw new ArgumentException($"Unknown property '{property}'");
            }
            
            // Context is discarded; the configurator's getter is looked up again on each
            // invocation.
            return (_, instance) => dataAccess.GetGetter().Invoke(instance);
        }
        
        public override Func<IDataAccessContext, TType, object?, SetResult> GetSetter(Property property)
        {
            if (!_dataAccesses.TryGetValue(property, out IPropertyDataAccessConfigurator<TType>? dataAccess))
            {
                throw new ArgumentException($"Unknown property '{property}'");
            }

            // The SetResult comes straight from the configurator's setter; context is discarded as
            // in the getter.
            return (_, instance, value) => dataAccess.GetSetter().Invoke(instance, value);
        }

        public override Func<object?, object?> GetValueConvertorToGet(Property property)
        {
            if (!_dataAccesses.TryGetValue(property, out IPropertyDataAccessConfigurator<TType>? dataAccess))
            {
                throw new ArgumentException($"Unknown property '{property}'");
            }
            
            return value =>
            {
                // A converter may be null; that is reported only now, at conversion time.
                Func<object?, object?>? converter = dataAccess.GetValueConverterToGet();
                if (converter == null)
                {
                    throw new InvalidOperationException($"No conversion function to get is available for property {property}.");
                }
                
                return converter.Invoke(value);
            };
        }

        public override Func<object?, object?> GetValueConvertorToSet(Property property)
        {
            if (!_dataAccesses.TryGetValue(property, out IPropertyDataAccessConfigurator<TType>? dataAccess))
            {
                throw new ArgumentException($"Unknown property '{property}'");
            }
            
            return value =>
            {
                // Same deferred check as the get converter, with its own message.
                Func<object?, object?>? converter = dataAccess.GetValueConverterToSet();
                if (converter == null)
                {
                    throw new InvalidOperationException($"No conversion function to set is available for property {property}.");
                }
                
                return converter.Invoke(value);
            };
        }
    }
}
