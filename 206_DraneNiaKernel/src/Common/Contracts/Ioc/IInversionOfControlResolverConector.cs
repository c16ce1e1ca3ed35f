using System;

namespace DraneNia.Kernel.Common.Contracts.Ioc
{
    /// <summary>
    /// What components ask the kernel container for their services through.
    /// </summary>
    public interface IInversionOfControlResolverConector
    {
        object Resolve(Type serviceType);
    }
}
