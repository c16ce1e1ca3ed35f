using System;

namespace CSInfrastructure.IOC
{
    /// <summary>
    /// Services of one scope; disposing the scope disposes the services it created.
    /// </summary>
    public interface IScopedServiceProvider : IDisposable
    {
        T GetService<T>() where T : class;
    }
}
