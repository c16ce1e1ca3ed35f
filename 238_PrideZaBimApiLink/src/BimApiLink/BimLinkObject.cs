using System;
using System.Threading;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using SyneLin.OpenModel;

namespace PrideZa.BimApiLink
{
	/// <summary>
	/// Base of the link's classes that read other items of the model while an import runs
	/// (importers, results importers, items that point at others by key): Get goes through the
	/// importer of the present import scope.
	/// </summary>
	public abstract class BimLinkObject
	{
		protected T Get<T>(Identifier<T> identifier) where T : IIdeaObject
		{
			return BimLinkScope.Current.BimApiImporter.Get(identifier);
		}

		/// <summary>
		/// The item, or null when it can't be made (its importer fails or is missing).
		/// </summary>
		protected T GetMaybe<T>(Identifier<T> identifier) where T : IIdeaObject
		{
			try
			{
				return Get(identifier);
			}
			catch (Exception)
			{
				return default;
			}
		}

		/// <summary>
		/// Country code of the present import.
		/// </summary>
		protected CountryCode CountryCode => BimLinkScope.Current.CountryCode;

		/// <summary>
		/// The link's user data of the present import (its settings chosen by the user).
		/// </summary>
		protected object UserData => BimLinkScope.Current.UserData;
	}

	/// <summary>
	/// An import running: the importer that gives the items and the country code asked for.
	/// Scopes nest; disposing one gives back the one before.
	/// </summary>
	public sealed class BimLinkScope : IDisposable
	{
		private static readonly AsyncLocal<BimLinkScope> current = new AsyncLocal<BimLinkScope>();
		private readonly BimLinkScope previous;
		private readonly Action onExit;
		private bool disposed;

		public BimLinkScope(IBimApiImporter bimApiImporter, CountryCode countryCode, Action onExit = null)
		{
			BimApiImporter = bimApiImporter ?? throw new ArgumentNullException(nameof(bimApiImporter));
			CountryCode = countryCode;
			this.onExit = onExit;
			previous = current.Value;
			UserData = previous?.UserData;
			current.Value = this;
		}

		public IBimApiImporter BimApiImporter { get; }

		/// <summary>
		/// The link's user data of the import (that of the enclosing scope unless set).
		/// </summary>
		public object UserData { get; set; }

		public CountryCode CountryCode { get; }

		/// <summary>
		/// The present scope; outside an import there is none.
		/// </summary>
		public static BimLinkScope Current => current.Value ?? throw new InvalidOperationException("Items can be read only while an import runs (no import scope).");

		public static bool HasScope => current.Value != null;

		public void Dispose()
		{
			if (disposed)
			{
				return;
			}
			disposed = true;
			current.Value = previous;
			onExit?.Invoke();
		}
	}
}
