using System;

namespace PrideZa.IoC
{
	/// <summary>
	/// How long a registered type's instance lives: a new one per resolve, or one for the container.
	/// </summary>
	public enum TypeLifetimeManager
	{
		Transient,
		Singleton
	}

	/// <summary>
	/// The dependency container the UI modules register their types into and resolve them from.
	/// </summary>
	public interface IIdeaContainer
	{
		IIdeaContainer RegisterType(Type type);

		IIdeaContainer RegisterType(Type fromType, Type toType, TypeLifetimeManager lifetime = TypeLifetimeManager.Transient);

		IIdeaContainer RegisterType<TFrom, TTo>(string name = null) where TTo : TFrom;

		IIdeaContainer RegisterInstance<T>(T instance);

		object Resolve(Type type, string name = null);

		T Resolve<T>(string name = null);

		/// <summary>The registered instance of T, or default when T is not registered.</summary>
		T TryResolve<T>();

		bool IsRegistered(Type type);

		bool IsRegistered<T>();
	}
}
