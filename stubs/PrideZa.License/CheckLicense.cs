// Stands in for the licence check a program of the product makes at its start (CheckLicense.ProgramLicense):
// it starts the licence's background jobs and reserves a seat through the licence library's services.
// The seat service of this stand-in refuses, so Initialize reports the missing licence by throwing.
using System;
using System.Threading;
using PrideZa.License.Seat;
using PrideZa.License.Tools;

namespace CheckLicense
{
	public class ProgramLicense
	{
		/// <summary>The licence's background jobs, started by Initialize.</summary>
		public IBackgroundJobs BackgroundLicenseJobs { get; private set; }

		/// <summary>The seat reserved by Initialize.</summary>
		public ISeatReservation ReservedSeat { get; private set; }

		/// <summary>
		/// Starts the licence's background jobs and reserves a seat; throws when no seat can be had
		/// (the jobs are stopped again).
		/// </summary>
		public void Initialize()
		{
			BackgroundLicenseJobs = LicenseObjectFactory.CreateInstance<IBackgroundJobs>();
			try
			{
				ReservedSeat = LicenseObjectFactory.CreateInstance<ISeatReservationService>()
					.ReserveSeatAsync(CancellationToken.None).GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				BackgroundLicenseJobs.Dispose();
				BackgroundLicenseJobs = null;
				throw new UnauthorizedAccessException("The licence check failed: " + e.Message, e);
			}
		}
	}
}
