using DraneNia.Kernel.Common.Contracts.Ioc;

namespace DraneNia.Kernel.Common.Implementation.Ioc
{
    /// <summary>
    /// Base of a kernel integration module: Register hands it the container and lets the module
    /// add its registrations.
    /// </summary>
    public abstract class IntegrationModuleBase
    {
        protected IInversionOfControlContainer IocContainer { get; private set; }

        public void Register(IInversionOfControlContainer container)
        {
            this.IocContainer = container;
            this.ModuleManualRegistrations();
        }

        protected abstract void ModuleManualRegistrations();
    }
}
