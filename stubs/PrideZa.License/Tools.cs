// Stands in for the licence library PrideZa.License: its object factory (LicenseObjectFactory), which
// hands out the licence services a program asks for by interface, and the licence's background jobs.
// The services it gives refuse: no seat is held and none can be reserved, and the licence manager
// (ILicenseAppRunner) is not there to run. Also the name of the window message by which the licence
// programs tell each other that the licence changed (ICrossProcessCommunication).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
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
			{ typeof(ILicenseAppRunner), () => new LicenseAppRunner() },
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

	/// <summary>How the licence manager runs: silent unless the seat can't be checked in.</summary>
	public enum LicenseRunMode
	{
		SilentIfCheckinNotImpossible,
	}

	/// <summary>Runs the licence manager (sign-in, seat and licence state).</summary>
	public interface ILicenseAppRunner
	{
		Task RunLicenseProcessAsync(LicenseRunMode mode);
	}

	/// <summary>The licence manager is not there: running it is refused.</summary>
	public class LicenseAppRunner : ILicenseAppRunner
	{
		public Task RunLicenseProcessAsync(LicenseRunMode mode)
		{
			throw new UnauthorizedAccessException("The licence manager is not available: not licensed.");
		}
	}

	/// <summary>The licence's messages between processes.</summary>
	public interface ICrossProcessCommunication
	{
		/// <summary>Name of the window message broadcast when the licence changed.</summary>
		string LicenseChangeBroadcastMessageName { get; }
	}

	public class CrossProcessCommunication : ICrossProcessCommunication
	{
		public string LicenseChangeBroadcastMessageName
		{
			get { return "PrideZa.License.LicenseChanged"; }
		}
	}
}
