using System;
using Unity;
using Unity.Lifetime;

namespace PrideZa.IoC
{
	/// <summary>
	/// <see cref="IIdeaContainer"/> over a Unity container. The container registers itself as the
	/// <see cref="IIdeaContainer"/>, so the types it makes can take it.
	/// </summary>
	public class IdeaUnityContainer : IIdeaContainer
	{
		public IdeaUnityContainer(IUnityContainer container = null)
		{
			UnityContainer = container ?? new UnityContainer();
			UnityContainer.RegisterInstance<IIdeaContainer>(this);
		}

		public IUnityContainer UnityContainer { get; }

		public IIdeaContainer RegisterType(Type type)
		{
			UnityContainer.RegisterType(type);
			return this;
		}

		public IIdeaContainer RegisterType(Type fromType, Type toType, TypeLifetimeManager lifetime = TypeLifetimeManager.Transient)
		{
			if (lifetime == TypeLifetimeManager.Singleton)
			{
				UnityContainer.RegisterType(fromType, toType, new ContainerControlledLifetimeManager());
			}
			else
			{
				UnityContainer.RegisterType(fromType, toType);
			}
			return this;
		}

		public IIdeaContainer RegisterType<TFrom, TTo>(string name = null) where TTo : TFrom
		{
			UnityContainer.RegisterType<TFrom, TTo>(name);
			return this;
		}

		public IIdeaContainer RegisterInstance<T>(T instance)
		{
			UnityContainer.RegisterInstance(instance);
			return this;
		}

		public object Resolve(Type type, string name = null)
		{
			return UnityContainer.Resolve(type, name);
		}

		public T Resolve<T>(string name = null)
		{
			return UnityContainer.Resolve<T>(name);
		}

		public T TryResolve<T>()
		{
			return UnityContainer.IsRegistered<T>() ? UnityContainer.Resolve<T>() : default;
		}

		public bool IsRegistered(Type type)
		{
			return UnityContainer.IsRegistered(type);
		}

		public bool IsRegistered<T>()
		{
			return UnityContainer.IsRegistered<T>();
		}
	}
}
