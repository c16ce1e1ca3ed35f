/*
 * Adds a Unity build strategy for constructors that use FromKeyedServicesAttribute. The extension
 * registers the strategy at the Creation stage. The strategy then builds such types itself,
 * resolving keyed parameters as named Unity registrations and all other parameters by type.
 */
using System;
using System.Linq;
using System.Reflection;

using Microsoft.Extensions.DependencyInjection;

using Unity;
using Unity.Builder;
using Unity.Extension;
using Unity.Lifetime;
using Unity.Policy;
using Unity.Registration;
using Unity.Resolution;
using Unity.Strategies;

namespace PrideZa.SharedSettings.Helpers
{
	internal class FromKeyedServicesUnityExtension : UnityContainerExtension
	{
		/// <inheritdoc />
		protected override void Initialize()
		{
			Context.Strategies.Add(new FromKeyedServicesUnityStrategy(), UnityBuildStage.Creation);
		}
	}

	internal class FromKeyedServicesUnityStrategy : BuilderStrategy
	{
		/// <inheritdoc />
		public override void PreBuildUp(ref BuilderContext context)
		{
			var policy = GetPolicy<ISelect<ConstructorInfo>>(ref context);
			// Only the first constructor the selection policy returns is inspected; if none is
			// returned, the build falls through to the base strategy.
			var constructors = policy.Select(context.Type, context.Registration).Cast<ConstructorInfo>();
			var constructor = constructors.FirstOrDefault();
			if (constructor != null)
			{
				ParameterInfo[] parameters = constructor.GetParameters();
				bool useKeyedService = parameters.Any(parameter => parameter.GetCustomAttribute<FromKeyedServicesAttribute>() != null);
				if (!useKeyedService)
				{
					base.PreBuildUp(ref context);
					return;
				}

				object[] parametersToResolve = new object[parameters.Length];
				for (int i = 0; i < parameters.Length; i++)
				{
					ParameterInfo parameter = parameters[i];
					FromKeyedServicesAttribute key = parameter.GetCustomAttribute<FromKeyedServicesAttribute>();
					// The attribute key is cast to string and used as the registration name, so a
					// non-string key throws InvalidCastException.
					parametersToResolve[i] = key != null
						? context.Container.Resolve(parameter.ParameterType, (string)key.Key)
						: context.Container.Resolve(parameter.ParameterType);
				}

				// Setting Existing and BuildComplete hands Unity the finished object instead of
				// letting it run its own constructor call.
				context.Existing = Activator.CreateInstance(context.Type, parametersToResolve);
				context.BuildComplete = true;
			}

			base.PreBuildUp(ref context);
		}
	}
}
