using System;
using System.Collections.Generic;

namespace CSInfrastructure.Helpers
{
    public interface IDependsOnAttributeHelper
    {
        /// <summary>
        /// Orders the types so that every type comes after all types it depends on
        /// (<see cref="DependsOnAttribute"/>).
        /// </summary>
        Queue<Type> GetTypeDependencyTree(IEnumerable<Type> types);
    }
}
