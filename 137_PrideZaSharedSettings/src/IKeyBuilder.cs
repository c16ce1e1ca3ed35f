using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings
{
	/// <summary>
	/// Builds the storage keys of the settings a call chain reaches.
	/// </summary>
	public interface IKeyBuilder
	{
		SortedSet<Key> BuildKeys<TRoot, T>(Expression<Func<TRoot, T>> callChain) where TRoot : IRoot, new();

		SortedSet<Key> BuildKeys(LambdaExpression callChain);

		SortedSet<KeyWithType> BuildKeyTypes<TRoot, T>(Expression<Func<TRoot, T>> callChain) where TRoot : IRoot, new();
	}
}
