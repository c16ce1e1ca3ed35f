/*
 * Opens a database file in the user's application data folder and exposes two query services and
 * three repositories, all built on one shared EF6 context. The constructor creates and initializes
 * that context before building any service over it. Dispose releases the context once.
 */
using System;
using System.Data.Entity;
using System.IO;
using System.Text.Json;
using PrideZa.UserMprl.Data;
using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl
{
    public sealed class AppDataUserMprlDatabaseService : IUserMprlDatabaseService, IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// Relative path that the constructor joins to the application data folder to form the full
        /// database location.
        /// </summary>
        private static readonly string DbPath = Path.Combine("SYNELIN", "user_mprl_v2.sqlite");
        private readonly UserMprlEF6Context _dbContext;
        public IUserMprlCssQueryService CssQueryService { get; }
        public IUserMprlGcssQueryService GcssQueryService { get; }
        public IUserMprlRepository<Table> TableRepository { get; }
        public IUserMprlRepository<CrossSection> CssRepository { get; }
        public IUserMprlRepository<GeneralCrossSection> GcssRepository { get; }

  
        public AppDataUserMprlDatabaseService()
        {
            string dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DbPath);
            _dbContext = UserMprlEF6Context.CreateAndInit(dbPath, false);
            CssQueryService = new UserMprlCssQueryService(_dbContext);
            GcssQueryService = new UserMprlGcssQueryService(_dbContext);
            // Each repository receives the shared context plus its own entity set, so all three
            // operate on the same context.
            TableRepository = new UserMprlRepository<Table>(_dbContext, _dbContext.Tables);
            CssRepository = new UserMprlRepository<CrossSection>(_dbContext, _dbContext.CrossSections);
            GcssRepository = new UserMprlRepository<GeneralCrossSection>(_dbContext, _dbContext.GeneralCrossSections);
        }

        public void Dispose()
        {
            // Repeated Dispose calls return here, so the shared context is disposed only once.
            if (_disposed)
            {
                return;
            } 
            _dbContext.Dispose();

            GC.SuppressFinalize(this);
            _disposed = true;
        }
    }
}
