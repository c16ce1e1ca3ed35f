using PrideZa.Plugin.Grpc;
using System.Collections.Concurrent;



namespace PrideZa.AppAutomation
{
	/// <summary>
	/// Maintain information about the running mailbox services
	/// </summary>
	public static class CalcServiceController<T>
	{
		/// <summary>
		/// Store the current running service
		/// </summary>
		private static ConcurrentBag<T> RunningServices { get; set; }

		static CalcServiceController()
        {
			RunningServices = new ConcurrentBag<T>();
        }

		public static void Add(T calc)
        {
			RunningServices.Add(calc);
        }

		/// <summary>
		/// Returns default(T) when the bag is empty, so for reference types a null result means
		/// nothing was running. The bag gives no ordering guarantee for which item is taken.
		/// </summary>
		public static T TryTake()
        {
			T slector = default(T);
			RunningServices.TryTake(out slector);
			return slector;
        }
	}
}
