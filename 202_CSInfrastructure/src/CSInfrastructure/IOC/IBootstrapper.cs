using System;

namespace CSInfrastructure.IOC
{
    /// <summary>
    /// Builds the services of a module once; each scope it creates hands out its own instances of
    /// them. Disposing the bootstrapper disposes what it built.
    /// </summary>
    public interface IBootstrapper : IDisposable
    {
        /// <summary>A new scope for the calling thread's work; the caller disposes it.</summary>
        IScopedServiceProvider CreateThreadedScope();
    }
}
