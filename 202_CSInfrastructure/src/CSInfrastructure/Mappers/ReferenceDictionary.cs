using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.Exceptions;

namespace CSInfrastructure.Mappers
{
    /// <summary>
    /// Keeps converted objects by their runtime type and name. A second object of the same type and
    /// name replaces the first.
    /// </summary>
    public sealed class ReferenceDictionary : IReferenceDictionary
    {
        private readonly Dictionary<Type, Dictionary<string, object>> items = new Dictionary<Type, Dictionary<string, object>>();

        public void Add(object item, string name = null)
        {
            if (item == null)
            {
                return;
            }

            name = name ?? (item as IHasName)?.Name;
            if (name == null)
            {
                return;
            }

            if (!this.items.TryGetValue(item.GetType(), out var byName))
            {
                byName = new Dictionary<string, object>();
                this.items.Add(item.GetType(), byName);
            }

            byName[name] = item;
        }

        public T GetReferenceObject<T>(string name) where T : class
        {
            var found = this.SafeGetReferenceObject<T>(name);
            if (found == null)
            {
                throw new ModelExchangerException($"{typeof(T).Name} '{name}' has not been converted yet, so it cannot be referenced");
            }

            return found;
        }

        public T SafeGetReferenceObject<T>(string name) where T : class
        {
            if (name == null)
            {
                return null;
            }

            return this.items.TryGetValue(typeof(T), out var byName) && byName.TryGetValue(name, out var item)
                ? (T)item
                : null;
        }

        public T GetDerivedReferenceObject<T>(string name) where T : class
        {
            var found = name == null
                ? null
                : this.items.Where(pair => typeof(T).IsAssignableFrom(pair.Key))
                      .Select(pair => pair.Value.TryGetValue(name, out var item) ? item : null)
                      .FirstOrDefault(item => item != null);
            if (found == null)
            {
                throw new ModelExchangerException($"{typeof(T).Name} '{name}' has not been converted yet, so it cannot be referenced");
            }

            return (T)found;
        }

        public IReadOnlyList<T> GetItemsFor<T>(IEnumerable<string> names) where T : class
        {
            return names.Select(this.SafeGetReferenceObject<T>).Where(item => item != null).ToArray();
        }

        public void Reset()
        {
            this.items.Clear();
        }
    }
}
