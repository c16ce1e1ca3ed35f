/*
 * Declares generic asynchronous persistence for entities that derive from EntityBase. It can fetch
 * one entity by Guid or all of them, and it can update, add, or remove, with removal reporting a
 * bool. Each call takes an optional cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data;

public interface IUserMprlRepository<T>
	where T: EntityBase
{
	Task<T> Get(Guid id, CancellationToken cancellationToken = default);

	Task<List<T>> GetAll(CancellationToken cancellationToken = default);

	Task Update(T entity, CancellationToken cancellationToken = default);

	Task Add(T entity, CancellationToken cancellationToken = default);

	Task<bool> Remove(T entity, CancellationToken cancellationToken = default);
}
