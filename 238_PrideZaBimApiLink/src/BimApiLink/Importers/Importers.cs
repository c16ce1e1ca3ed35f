using System;
using System.Collections.Generic;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.Plugin;

namespace PrideZa.BimApiLink.Importers
{
	/// <summary>
	/// Makes the items of one kind from their identifiers (registered per kind).
	/// </summary>
	public interface IImporter<T> where T : IIdeaObject
	{
		/// <summary>
		/// The item the identifier names, or null when the item is not imported.
		/// </summary>
		T Create(Identifier<T> identifier);
	}

	/// <summary>
	/// Gives the items of the other program's model through the importers registered for their
	/// kinds; each item is made once and then given again.
	/// </summary>
	public interface IBimApiImporter
	{
		T Get<T>(Identifier<T> identifier) where T : IIdeaObject;

		IIdeaObject Get(IIdentifier identifier);

		/// <summary>
		/// The identifier the item was made for in this scope, or null.
		/// </summary>
		IIdentifier GetIdentifier(IIdeaObject obj);

		/// <summary>
		/// Forgets the items made so far (a new import reads the model anew).
		/// </summary>
		void Clear();
	}

	/// <summary>
	/// Base of the importers: Create makes the item; Get gives the other items it points at
	/// (made by their own importers).
	/// </summary>
	public abstract class AbstractImporter<T> : BimLinkObject, IImporter<T> where T : IIdeaObject
	{
		public abstract T Create(Identifier<T> identifier);
	}

	/// <summary>
	/// Importer of items keyed by their number.
	/// </summary>
	public abstract class IntIdentifierImporter<T> : AbstractImporter<T> where T : IIdeaObject
	{
		public override T Create(Identifier<T> identifier)
		{
			switch (identifier)
			{
				case IntIdentifier<T> intIdentifier:
					return Create(intIdentifier.Id);
				case StringIdentifier<T> stringIdentifier when int.TryParse(stringIdentifier.Id, out int id):
					return Create(id);
				default:
					if (identifier?.GetId() is int number)
					{
						return Create(number);
					}
					throw new NotSupportedException($"Identifier {identifier} is not a number identifier.");
			}
		}

		public abstract T Create(int id);
	}

	/// <summary>
	/// Importer of items keyed by their name.
	/// </summary>
	public abstract class StringIdentifierImporter<T> : AbstractImporter<T> where T : IIdeaObject
	{
		public override T Create(Identifier<T> identifier)
		{
			if (identifier is StringIdentifier<T> stringIdentifier)
			{
				return Create(stringIdentifier.Id);
			}
			if (identifier == null)
			{
				throw new ArgumentNullException(nameof(identifier));
			}
			return Create(identifier.GetStringId());
		}

		public abstract T Create(string id);
	}

	/// <summary>
	/// Importer of connection points.
	/// </summary>
	public abstract class ImporterConnectionIdentifier<T> : AbstractImporter<T> where T : IAlnoRixPoint
	{
		public override T Create(Identifier<T> identifier)
		{
			if (identifier is ConnectionIdentifier<T> connectionIdentifier)
			{
				return Create(connectionIdentifier);
			}
			throw new NotSupportedException($"Identifier {identifier} is not a connection identifier.");
		}

		public abstract T Create(ConnectionIdentifier<T> id);
	}

	/// <summary>
	/// The importers of a link: given one by one, or found in a service container under
	/// IImporter&lt;T&gt; (a container registered later is asked first).
	/// </summary>
	public class ImportersConfiguration
	{
		private readonly Dictionary<Type, object> importers = new Dictionary<Type, object>();
		private readonly List<IServiceProvider> containers = new List<IServiceProvider>();

		public ImportersConfiguration RegisterImporter<T>(IImporter<T> importer) where T : IIdeaObject
		{
			importers[typeof(T)] = importer ?? throw new ArgumentNullException(nameof(importer));
			return this;
		}

		public ImportersConfiguration RegisterContainer(IServiceProvider serviceProvider)
		{
			containers.Insert(0, serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider)));
			return this;
		}

		/// <summary>
		/// The importer of kind T, or null when none is registered.
		/// </summary>
		public IImporter<T> GetImporter<T>() where T : IIdeaObject
		{
			if (importers.TryGetValue(typeof(T), out object importer))
			{
				return (IImporter<T>)importer;
			}
			foreach (IServiceProvider container in containers)
			{
				if (container.GetService(typeof(IImporter<T>)) is IImporter<T> found)
				{
					return found;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Gives the items through the registered importers, each made once per identifier; the
	/// importer hook is told of each item made.
	/// </summary>
	public class BimApiImporter : IBimApiImporter
	{
		private readonly ImportersConfiguration configuration;
		private readonly IImporterHook hook;
		private readonly IPluginLogger logger;
		private readonly Dictionary<IIdentifier, IIdeaObject> made = new Dictionary<IIdentifier, IIdeaObject>();

		public BimApiImporter(ImportersConfiguration configuration, IImporterHook hook, IPluginLogger logger)
		{
			this.configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
			this.hook = hook ?? new NullImporterHook();
			this.logger = logger;
		}

		public T Get<T>(Identifier<T> identifier) where T : IIdeaObject
		{
			if (identifier is null)
			{
				throw new ArgumentNullException(nameof(identifier));
			}
			if (made.TryGetValue(identifier, out IIdeaObject obj))
			{
				return (T)obj;
			}

			IImporter<T> importer = configuration.GetImporter<T>();
			if (importer == null)
			{
				throw new InvalidOperationException($"No importer is registered for items of type {typeof(T).Name}.");
			}

			logger?.LogTrace($"Importing {identifier}");
			hook.Enter(identifier);
			T created = importer.Create(identifier);
			made[identifier] = created;
			hook.Exit(identifier, created);
			return created;
		}

		public IIdeaObject Get(IIdentifier identifier)
		{
			if (identifier == null)
			{
				throw new ArgumentNullException(nameof(identifier));
			}
			var method = typeof(BimApiImporter).GetMethod(nameof(GetTyped), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.MakeGenericMethod(identifier.ObjectType);
			try
			{
				return (IIdeaObject)method.Invoke(this, new object[] { identifier });
			}
			catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
		}

		public IIdentifier GetIdentifier(IIdeaObject obj)
		{
			foreach (var pair in made)
			{
				if (ReferenceEquals(pair.Value, obj))
				{
					return pair.Key;
				}
			}
			return null;
		}

		public void Clear()
		{
			made.Clear();
		}

		private IIdeaObject GetTyped<T>(IIdentifier identifier) where T : IIdeaObject => Get((Identifier<T>)identifier);
	}
}
