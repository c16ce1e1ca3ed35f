using DraneNia.Kernel.Common.Contracts.Ioc;
using DraneNia.Kernel.MvvmCross.Contracts.Ioc;

namespace DraneNia.Kernel.MvvmCross.Implementation.Ioc
{
    public sealed class IocAdapter<T> : IIocAdapter<T>
    {
        private readonly IInversionOfControlResolverConector resolver;

        public IocAdapter(IInversionOfControlResolverConector resolver)
        {
            this.resolver = resolver;
        }

        public T Resolve()
        {
            return (T)resolver.Resolve(typeof(T));
        }
    }
}
