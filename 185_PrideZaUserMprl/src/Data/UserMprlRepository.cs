/*
 * Generic store over one DbSet of the EF6 context; Add, Remove and Update each save the context at
 * once, while Get and GetAll only read.
 */
using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;
using System.Data.Entity;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.UserMprl.Data
{
	internal class UserMprlRepository<T> : IUserMprlRepository<T> where T : EntityBase
	{
		private readonly UserMprlEF6Context _context;
		private readonly DbSet<T> _dbSet;

		/// <summary>
		/// The set should come from the same context, because every save goes through that context.
		/// </summary>
		public UserMprlRepository(UserMprlEF6Context context, DbSet<T> dbSet)
		{
			_context = context;
			_dbSet = dbSet;
		}

		public async Task Add(T entity, CancellationToken cancellationToken = default)
		{
			_dbSet.Add(entity);
			await _context.SaveChangesAsync();
		}

		public async Task<T?> Get(Guid id, CancellationToken cancellationToken = default)
		{
			return await _dbSet.FindAsync(cancellationToken, id);
		}

		public Task<List<T>> GetAll(CancellationToken cancellationToken = default)
		{
			return _dbSet.ToListAsync(cancellationToken);
		}

		public async Task<bool> Remove(T entity, CancellationToken cancellationToken = default)
		{
			_dbSet.Remove(entity);
			// A detached entry means nothing is marked for deletion, so the method returns false
			// without saving.
			if (_context.Entry(entity).State == EntityState.Detached)
			{
				// Item wasn't in the context to be deleted.
				return false;
			}

			await _context.SaveChangesAsync(cancellationToken);
			return true;
		}

		public Task Update(T entity, CancellationToken cancellationToken = default)
		{
			// Attaching and then marking the entry Modified makes the save write every column,
			// matched by Id.
			_dbSet.Attach(entity);
			_context.Entry(entity).State = EntityState.Modified;
			return _context.SaveChangesAsync(cancellationToken);
		}
	}
}
