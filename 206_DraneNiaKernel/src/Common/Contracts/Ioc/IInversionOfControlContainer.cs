using System;

namespace DraneNia.Kernel.Common.Contracts.Ioc
{
    /// <summary>
    /// The kernel's IoC container as integration modules register into it.
    /// </summary>
    public interface IInversionOfControlContainer : IInversionOfControlResolverConector
    {
        /// <summary>
        /// Registers one instance as the answer for <paramref name="serviceType"/>.
        /// </summary>
        void RegisterInstance(object instance, Type serviceType);

        /// <summary>
        /// Maps <paramref name="serviceType"/> to <paramref name="implementationType"/>, built on
        /// each resolve; open generic types map every closed form.
        /// </summary>
        void RegisterType(Type serviceType, Type implementationType);
    }
}
