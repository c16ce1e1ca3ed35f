using System;
using System.Windows;

namespace PrideZa.ApplicationBase
{
    /// <summary>
    /// Base class for async application factory.
    /// </summary>
    /// <typeparam name="T">Application type.</typeparam>
    public abstract class AppFactoryBase<T> : IAppFactory
        where T : Application, IAsyncApplication
    {
        /// <summary>
        /// Kept for derived factories, which resolve the application and its dependencies from it
        /// in CreateApp.
        /// </summary>
        protected readonly IServiceProvider ServiceProvider;

        /// <summary>
        /// The full name of the application type, including its namespace.
        /// </summary>
        public string AppType => typeof(T).FullName;

        /// <summary>
        /// Returns the WPF application that T describes; AppType tells callers which type that is.
        /// </summary>
        public abstract Application CreateApp();

        protected AppFactoryBase(IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }
    }
}
