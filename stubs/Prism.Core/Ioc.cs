// Stands in for Prism.Ioc of Prism.Core: the registry modules register their types into.
using System;

namespace Prism.Ioc
{
	public interface IContainerRegistry
	{
		IContainerRegistry RegisterInstance(Type type, object instance);

		IContainerRegistry Register(Type from, Type to);

		IContainerRegistry Register(Type from, Type to, string name);

		IContainerRegistry RegisterSingleton(Type from, Type to);

		bool IsRegistered(Type type);
	}

	public interface IContainerProvider
	{
		object Resolve(Type type);

		object Resolve(Type type, string name);
	}
}
