/*
 * Derives setting keys from a property-access lambda on a root model. The accessed property chain
 * becomes the key prefix. The accessed member's type is then walked through its public instance
 * properties until each branch reaches a type the converters provider treats as final, which
 * yields one key per leaf. Each leaf takes its version from `CurrentVersionAttribute`, or 1 if the
 * attribute is absent. Results are returned as sorted sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Helpers;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Services;

namespace PrideZa.SharedSettings
{
	/// <summary>
	/// Provide method for building <see cref="Key"/> and <see cref="KeyWithType"/>.
	/// </summary>
	public class KeyBuilder : IKeyBuilder
	{
		private readonly IConvertersProvider convertersProvider;

		public KeyBuilder(IConvertersProvider convertersProvider)
		{
			this.convertersProvider = convertersProvider;
		}

		public SortedSet<Key> BuildKeys<TRoot, T>(Expression<Func<TRoot, T>> callChain) where TRoot : IRoot, new()
		{
			return BuildKeys((LambdaExpression)callChain);
		}

		/// <summary>
		/// Build <see cref="Key"/> from Main Settings Model. You can then use them to read/write data to owner.
		/// </summary>
		/// <param name="callChain">Expression for locatining setting in Main Settings Model. </param>
		/// <returns>Sorted keys in <see cref="SortedSet{T}"/>.</returns>
		public SortedSet<Key> BuildKeys(LambdaExpression callChain)
		{
			var parts = GetKeyPartsOfExpression(callChain);
			// The callback ignores the leaf type and keeps only the versioned key.
			var keys = GetKeysFromTypeTree(new Key(parts, 1), callChain.Body, (key, version, type) => key.AddVersion(version));
			return new SortedSet<Key>(keys);
		}

		public SortedSet<KeyWithType> BuildKeyTypes<TRoot, T>(Expression<Func<TRoot, T>> callChain) where TRoot : IRoot, new()
		{
			var parts = GetKeyPartsOfExpression(callChain);
			var keys = GetKeysFromTypeTree(new Key(parts, 1), callChain.Body, (key, version, type) => new KeyWithType(key.AddVersion(version), type));
			return new SortedSet<KeyWithType>(keys);
		}

		private static Stack<string> GetKeyPartsOfExpression(LambdaExpression callChain)
		{
			// A body that is not a member access, such as x => x, leaves `body` null, so the
			// prefix is empty.
			var body = callChain.Body as MemberExpression;
			var parts = new Stack<string>();
			while (body != null)
			{
				// The chain is walked from the last member back to the first, and each property's
				// parts are pushed in reverse. The stack therefore enumerates in source order: for
				// x => x.A.B with A giving ["a1","a2"] and B giving ["b"], pushes go b, a2, a1,
				// and the stack enumerates as a1, a2, b.
				foreach (var keyPart in body.Expression.Type.GetProperty(body.Member.Name).GetKeyPartsOfProperty().Reverse())
				{
					parts.Push(keyPart);
				}

				body = body.Expression as MemberExpression;
			}

			return parts;
		}

		private IEnumerable<T> GetKeysFromTypeTree<T>(Key keyPrefix, Expression expression, Func<Key, int, Type, T> resultCallback)
		{
			var type = expression.Type;
			if (convertersProvider.IsFinalType(type))
			{
				// Reaching a final type relies on `expression` being a member access, so the
				// version can be read from that member.
				var version = ExtractVersion(((MemberExpression)expression).Member);
				yield return resultCallback(keyPrefix, version, type);
			}
			else
			{
				// Ordinal name ordering makes the walk order the same on every run, whatever order
				// reflection returns.
				var properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
					.OrderBy(property => property.Name, StringComparer.Ordinal);
				foreach (var property in properties)
				{
					var propertyNameParts = property.GetKeyPartsOfProperty();
					var newKey = keyPrefix.AppendKeyPart(propertyNameParts.ToArray());
					// Building a property access keeps each child as a `MemberExpression`, which
					// the leaf branch needs in order to read the version.
					var propertyExpression = Expression.Property(expression, property.Name);
					foreach (var key in GetKeysFromTypeTree(newKey, propertyExpression, resultCallback))
					{
						yield return key;
					}
				}
			}
		}

		private static int ExtractVersion(MemberInfo memberInfo)
		{
			// An exact type match is used, so subclasses of `CurrentVersionAttribute` are not
			// counted, and inherited attributes are not searched.
			var versionAttribute = memberInfo.GetCustomAttributes(false)
				.FirstOrDefault(attribute => attribute.GetType() == typeof(CurrentVersionAttribute));
			if (versionAttribute != null)
			{
				return ((CurrentVersionAttribute)versionAttribute).Version;
			}

			return 1;
		}
	}
}
