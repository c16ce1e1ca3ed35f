using System;
using System.Collections.Generic;
using System.Linq;

namespace CSInfrastructure.Helpers
{
    /// <summary>
    /// Orders types by their <see cref="DependsOnAttribute"/>s (depth first, types taken by full
    /// name so the order is the same on every run). A dependency on a base type or interface means
    /// a dependency on every given type derived from it. A cycle throws.
    /// </summary>
    public sealed class DependsOnAttributeHelper : IDependsOnAttributeHelper
    {
        public Queue<Type> GetTypeDependencyTree(IEnumerable<Type> types)
        {
            var all = types.Distinct().OrderBy(type => type.FullName, StringComparer.Ordinal).ToArray();
            var result = new Queue<Type>();
            var done = new HashSet<Type>();
            var inProgress = new HashSet<Type>();

            foreach (var type in all)
            {
                this.Visit(type, all, done, inProgress, result);
            }

            return result;
        }

        private void Visit(Type type, Type[] all, HashSet<Type> done, HashSet<Type> inProgress, Queue<Type> result)
        {
            if (done.Contains(type))
            {
                return;
            }

            if (!inProgress.Add(type))
            {
                throw new InvalidOperationException($"Types depend on each other in a cycle through {type.Name}");
            }

            var dependencies = type.GetCustomAttributes(typeof(DependsOnAttribute), true)
                .Cast<DependsOnAttribute>()
                .SelectMany(attribute => attribute.Types)
                .SelectMany(dependency => all.Where(candidate => candidate != type && dependency.IsAssignableFrom(candidate)));
            foreach (var dependency in dependencies)
            {
                this.Visit(dependency, all, done, inProgress, result);
            }

            inProgress.Remove(type);
            done.Add(type);
            result.Enqueue(type);
        }
    }
}
