using DraneNia.Kernel.Common.Contracts.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DraneNia.Kernel.Common.Implementation.Ioc
{
    /// <summary>
    /// Plain container: instances answer as registered; mapped types (open generics included)
    /// are built through their widest public constructor, each parameter resolved in turn.
    /// </summary>
    public sealed class InversionOfControlContainer : IInversionOfControlContainer
    {
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
        private readonly Dictionary<Type, Type> types = new Dictionary<Type, Type>();

        public void RegisterInstance(object instance, Type serviceType)
        {
            instances[serviceType] = instance;
        }

        public void RegisterType(Type serviceType, Type implementationType)
        {
            types[serviceType] = implementationType;
        }

        public object Resolve(Type serviceType)
        {
            if (instances.TryGetValue(serviceType, out object instance))
            {
                return instance;
            }
            if (!types.TryGetValue(serviceType, out Type implementation))
            {
                if (serviceType.IsGenericType && types.TryGetValue(serviceType.GetGenericTypeDefinition(), out Type open))
                {
                    implementation = open.MakeGenericType(serviceType.GetGenericArguments());
                }
                else if (!serviceType.IsAbstract && !serviceType.IsInterface)
                {
                    implementation = serviceType;
                }
                else
                {
                    throw new InvalidOperationException($"No registration for {serviceType}.");
                }
            }
            var constructor = implementation.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }
}
