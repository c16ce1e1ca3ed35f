using System;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.Services
{
	/// <summary>
	/// Factory that uses another function to create instances of a type.
	/// </summary>
	/// <typeparam name="T">Type of the instance to create.</typeparam>
	public class DelegateFactory<T> : IFactory<T>
	{
		/// <summary>
		/// Never null after construction, so Create does not need to check it.
		/// </summary>
		private readonly Func<T> _func;

		/// <summary>
		/// Creates DelegateFactory instance.
		/// </summary>
		/// <param name="func">Function that creates instances of type <typeparamref name="T"/>.</param>
		public DelegateFactory(Func<T> func)
		{
			_func = func ?? throw new ArgumentNullException(nameof(func));
		}

		/// <inheritdoc />
		public T Create()
		{
			// Runs the delegate again on every call, so whether instances are new or shared
			// depends entirely on the delegate.
			return _func.Invoke();
		}

		/// <summary>
		/// Auto converting from function to DelegateFactory instance.
		/// </summary>
		/// <param name="func">Function that creates instances of type <typeparamref name="T"/>.</param>
		public static implicit operator DelegateFactory<T>(Func<T> func)
		{
			// Passing a null Func through this conversion throws ArgumentNullException just like
			// calling the constructor.
			return new DelegateFactory<T>(func);
		}
	}

	/// <summary>
	/// Factory that uses another function to create instances of a type.
	/// The function can be parametrized.
	/// </summary>
	/// <typeparam name="TParameter">Type of the functions parameter.</typeparam>
	/// <typeparam name="T">Type of the instance to create.</typeparam>
	public class DelegateFactory<TParameter, T> : IFactory<TParameter, T>
	{
		private readonly Func<TParameter, T> _func;

		/// <summary>
		/// Creates DelegateFactory instance.
		/// </summary>
		/// <param name="func">Function that creates instances of type <typeparamref name="T"/>.</param>
		public DelegateFactory(Func<TParameter, T> func)
		{
			_func = func ?? throw new ArgumentNullException(nameof(func));
		}

		/// <inheritdoc />
		public T Create(TParameter parameter)
		{
			return _func.Invoke(parameter);
		}

		/// <summary>
		/// Auto converting from function to DelegateFactory instance.
		/// </summary>
		/// <param name="func">Function that creates instances of type <typeparamref name="T"/>.</param>
		public static implicit operator DelegateFactory<TParameter, T>(Func<TParameter, T> func)
		{
			// Passing a null Func through this conversion throws ArgumentNullException just like
			// calling the constructor.
			return new DelegateFactory<TParameter, T>(func);
		}
	}
}
