/*
 * Saves and restores the public properties of an object that carry MementoAttribute, passing each
 * such property to the injected IPropValueStore. StoreValues captures the current state and
 * LoadValues later puts it back. With InMemoryPropValStore, a property that has no saved entry
 * keeps its current value on load.
 */
using System;
using System.Linq;
using System.Reflection;

namespace PrideZa.Common.Memento
{
    /// <summary>
    /// <see cref="IMementoService"/> implementation that stores state based on attributes
    /// </summary>
    public class MementoService : IMementoService
    {
        private IPropValueStore Store { get; set; }
        
        /// <summary>
        /// Constructor of the <see cref="MementoService"/>
        /// </summary>
        public MementoService(IPropValueStore store)
        {
            Store = store;
        }

        /// <inheritdoc/>
        public void LoadValues(object instance)
        {
            Type instanceType = instance.GetType();
            PropertyInfo[] properties = instanceType.GetProperties();
            foreach (PropertyInfo prop in properties)
            {
                object[] attributes = prop.GetCustomAttributes(true);            
                if (!attributes.Any())
                {
                    continue;
                }

                // Only the presence of MementoAttribute matters; other attributes on the property
                // are ignored, and the attribute instance carries no settings.
                MementoAttribute? mementoAttribute = attributes.FirstOrDefault(a => a is MementoAttribute) as MementoAttribute;
                if (mementoAttribute != null)
                {
                    // The out value and the boolean result are discarded, because the store itself
                    // assigns the loaded value to the property.
                    Store.TryLoad(instance, prop, out object? value);
                }
            }
        }

        /// <inheritdoc/>
        public void StoreValues(object instance)
        {
            Type instanceType = instance.GetType();
            PropertyInfo[] properties = instanceType.GetProperties();
            foreach (PropertyInfo prop in properties)
            {
                object[] attributes = prop.GetCustomAttributes(true);            
                if (!attributes.Any())
                {
                    continue;
                }

                MementoAttribute? mementoAttribute = attributes.FirstOrDefault(a => a is MementoAttribute) as MementoAttribute;
                if (mementoAttribute != null)
                {
                    Store.Store(instance, prop);
                }
            }
        }
    }
}
