// Stands in for the core of MvvmCross: the IoC provider (Mvx.IoCProvider: singletons and types by
// interface, resolved on request), the core application (MvxApplication, which registers its app
// start) and view models, and the setup that makes the core application when the WPF application
// starts (RegisterSetupType, MvxSetup).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MvvmCross.IoC
{
	public interface IMvxIoCProvider
	{
		void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class;
		void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface;
		bool CanResolve<T>() where T : class;
		T Resolve<T>() where T : class;
	}

	/// <summary>Singletons by interface, and types made anew on each resolve (default constructor).</summary>
	public class MvxIoCContainer : IMvxIoCProvider
	{
		private readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();

		public void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
		{
			_resolvers[typeof(TInterface)] = () => instance;
		}

		public void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
		{
			_resolvers[typeof(TInterface)] = () => Activator.CreateInstance(typeof(TType));
		}

		public bool CanResolve<T>() where T : class
		{
			return _resolvers.ContainsKey(typeof(T));
		}

		public T Resolve<T>() where T : class
		{
			if (!_resolvers.TryGetValue(typeof(T), out Func<object> resolver))
			{
				throw new InvalidOperationException("Failed to resolve type " + typeof(T).FullName);
			}
			return (T)resolver();
		}
	}
}

namespace MvvmCross
{
	public static class Mvx
	{
		public static MvvmCross.IoC.IMvxIoCProvider IoCProvider { get; set; } = new MvvmCross.IoC.MvxIoCContainer();
	}
}

namespace MvvmCross.ViewModels
{
	public interface IMvxAppStart
	{
		void Start(object hint = null);
		bool IsStarted { get; }
	}

	public interface IMvxApplication
	{
		void Initialize();
	}

	/// <summary>The core application: Initialize registers the app start; the setup runs it.</summary>
	public class MvxApplication : IMvxApplication
	{
		public virtual void Initialize()
		{
		}

		protected void RegisterAppStart(IMvxAppStart appStart)
		{
			Mvx.IoCProvider.RegisterSingleton(appStart);
		}
	}

	public abstract class MvxViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(storage, value))
			{
				return false;
			}
			storage = value;
			RaisePropertyChanged(propertyName);
			return true;
		}

		protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}

namespace MvvmCross.Core
{
	/// <summary>The setup of an application: makes the core application and initializes it.</summary>
	public abstract class MvxSetup
	{
		public abstract MvvmCross.ViewModels.IMvxApplication CreateApp();

		public void Initialize()
		{
			MvvmCross.ViewModels.IMvxApplication app = CreateApp();
			Mvx.IoCProvider.RegisterSingleton(app);
			app.Initialize();
		}
	}

	public static class MvxSetupExtensions
	{
		internal static Type SetupType;

		/// <summary>Names the setup the platform application makes when it starts.</summary>
		public static void RegisterSetupType<TMvxSetup>(this object platformApplication) where TMvxSetup : MvxSetup, new()
		{
			SetupType = typeof(TMvxSetup);
		}
	}
}

namespace MvvmCross.Platforms.Wpf.Core
{
	public class MvxWpfSetup<TApplication> : MvvmCross.Core.MvxSetup where TApplication : class, MvvmCross.ViewModels.IMvxApplication, new()
	{
		public override MvvmCross.ViewModels.IMvxApplication CreateApp()
		{
			return new TApplication();
		}
	}
}
