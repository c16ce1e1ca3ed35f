using CSInfrastructure.Events;
using CSInfrastructure.IOC;
using Microsoft.Extensions.DependencyInjection;
using ModelExchanger.AnalysisDataModel.Contracts;
using ModelExchanger.AnalysisDataModel.Services;
using ModelExchanger.Excel.Conversion.Contracts;
using ModelExchanger.Excel.Conversion.Implementation;

namespace ModelExchanger.Excel.Integration.Bootstrapper
{
    /// <summary>
    /// The services of the SAF Excel module: the workbook reader and writer, the analysis model
    /// service they validate with, and an event service. Each scope has its own event service,
    /// which everything taken from that scope shares.
    /// </summary>
    public sealed class ExcelModuleBootstrapper : IBootstrapper
    {
        private readonly ServiceProvider provider;

        public ExcelModuleBootstrapper()
        {
            var services = new ServiceCollection();
            services.AddSingleton<IAnalysisModelService, AnalysisModelService>();
            services.AddScoped<IEventService, EventService>();
            services.AddScoped<IExcelReader>(scope => new ExcelReader(scope.GetRequiredService<IAnalysisModelService>()));
            services.AddScoped<IExcelWriter>(scope => new ExcelWriter(scope.GetRequiredService<IAnalysisModelService>()));
            this.provider = services.BuildServiceProvider();
        }

        public IScopedServiceProvider CreateThreadedScope() => new Scope(this.provider.CreateScope());

        public void Dispose() => this.provider.Dispose();

        private sealed class Scope : IScopedServiceProvider
        {
            private readonly IServiceScope scope;

            internal Scope(IServiceScope scope)
            {
                this.scope = scope;
            }

            public T GetService<T>() where T : class => this.scope.ServiceProvider.GetRequiredService<T>();

            public void Dispose() => this.scope.Dispose();
        }
    }
}
