/*
 * Gives the base startup code App instances, each built from the service provider this factory
 * received.
 */
using System;
using PrideZa.ApplicationBase;

namespace PrideZa.Launcher;

public class LauncherAppFactory : AppFactoryBase<App>
{
    public LauncherAppFactory(IServiceProvider serviceProvider)
        : base(serviceProvider)
    { }

    public override System.Windows.Application CreateApp() => new App(this.ServiceProvider);
}
