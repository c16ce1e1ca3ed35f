using DraneNia.Kernel.Common.Contracts.Ioc;
using DraneNia.Kernel.Common.Implementation.Ioc;
using DraneNia.Kernel.MvvmCross.Contracts.Ioc;
using DraneNia.Kernel.MvvmCross.Implementation.Ioc;
using DraneNia.Kernel.MvvmCross.Integration;
using Xunit;

namespace Tests.DraneNiaKernelMvvmCrossIntegration
{
    public class MvvmCrossKernelIntegrationModuleTests
    {
        [Fact]
        public void ModuleRegistersContainerAsResolverAndOpenAdapter()
        {
            var container = new InversionOfControlContainer();
            new MvvmCrossKernelIntegrationModule().Register(container);
            container.RegisterInstance("kernel", typeof(string));

            Assert.Same(container, container.Resolve(typeof(IInversionOfControlResolverConector)));
            var adapter = (IIocAdapter<string>)container.Resolve(typeof(IIocAdapter<string>));
            Assert.IsType<IocAdapter<string>>(adapter);
            Assert.Equal("kernel", adapter.Resolve());
        }
    }
}
