// Stands in for the licence library PrideZa.License: its object factory (LicenseObjectFactory), which
// hands out the licence services a program asks for by interface, and the licence's background jobs.
// The services it gives refuse: no seat is held and none can be reserved.
using System;
using System.Collections.Generic;
using PrideZa.License.Seat;

namespace PrideZa.License.Tools
{
	/// <summary>The licence's background jobs (seat keep-alive, licence refresh); disposing them stops them.</summary>
	public interface IBackgroundJobs : IDisposable
	{
	}

	public class BackgroundJobs : IBackgroundJobs
	{
		public void Dispose()
		{
		}
	}

	/// <summary>Makes the licence services by the interface asked for.</summary>
	public static class LicenseObjectFactory
	{
		private static readonly Dictionary<Type, Func<object>> factories = new Dictionary<Type, Func<object>>
		{
			{ typeof(ISeatReservationService), () => new SeatReservationService() },
			{ typeof(ISeatStatusProvider), () => new SeatStatusProvider() },
			{ typeof(IBackgroundJobs), () => new BackgroundJobs() },
		};

		public static T CreateInstance<T>()
			where T : class
		{
			if (factories.TryGetValue(typeof(T), out Func<object> factory))
			{
				return (T)factory();
			}

			throw new NotSupportedException($"The licence library offers no {typeof(T).Name}.");
		}
	}
}
