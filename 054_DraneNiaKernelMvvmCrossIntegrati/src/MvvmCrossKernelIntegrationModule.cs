/*
 * Adds two manual registrations to the module's IoC container: the container itself as the
 * resolver connector, and an open generic adapter mapping.
 */
using DraneNia.Kernel.Common.Contracts.Ioc;
using DraneNia.Kernel.Common.Implementation.Ioc;
using DraneNia.Kernel.MvvmCross.Contracts.Ioc;
using DraneNia.Kernel.MvvmCross.Implementation.Ioc;

namespace DraneNia.Kernel.MvvmCross.Integration
{
    public class MvvmCrossKernelIntegrationModule : IntegrationModuleBase
    {
        protected override void ModuleManualRegistrations()
        {
            this.IocContainer.RegisterInstance(this.IocContainer,typeof(IInversionOfControlResolverConector));
            // Registered with open generic types, so one mapping covers every type argument.
            this.IocContainer.RegisterType(typeof(IIocAdapter<>), typeof(IocAdapter<>));
        }
    }
}
