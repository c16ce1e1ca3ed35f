using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CSInfrastructure.Helpers
{
    public static class AssemblyExtensions
    {
        /// <summary>
        /// The assembly's types that can be loaded; types that need an assembly missing on this
        /// machine (for example the WPF assemblies under Mono) are left out.
        /// </summary>
        public static IEnumerable<Type> GetLoadableTypes(this Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                types = exception.Types.Where(type => type != null).ToArray();
            }

            return types.Where(IsLoadable).ToArray();
        }

        /// <summary>False for a type whose members' types cannot be loaded.</summary>
        private static bool IsLoadable(Type type)
        {
            try
            {
                return typeof(object).IsAssignableFrom(type) || type.IsInterface;
            }
            catch (TypeLoadException)
            {
                return false;
            }
            catch (System.IO.FileNotFoundException)
            {
                return false;
            }
        }
    }
}
