// Stands in for the licence library PrideZa.License: the signed-in user, the seat status and the
// seat reservation that the launcher (183) asks for. It grants nothing: no user is signed in, no
// seat is held (null), and reserving a seat is refused.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.License.Auth
{
	/// <summary>The signed-in user.</summary>
	public class AuthenticatedUserInformation
	{
		public string UserName { get; set; }
	}

	/// <summary>The user closed the sign-in dialog.</summary>
	public class SignInCanceledException : OperationCanceledException
	{
		public SignInCanceledException()
			: base("Sign-in was cancelled.")
		{
		}
	}

	public interface IAuthenticationInformationProvider
	{
		/// <summary>The signed-in user; null when nobody is signed in.</summary>
		AuthenticatedUserInformation GetAuthenticatedUserInformation();
	}

	public class AuthenticationInformationProvider : IAuthenticationInformationProvider
	{
		public AuthenticatedUserInformation GetAuthenticatedUserInformation()
		{
			return null;
		}
	}
}

namespace PrideZa.License.Seat
{
	/// <summary>How the asking program runs the licence client.</summary>
	public enum EmbeddedOperationMode
	{
		FullControl,
		ReadOnly,
	}

	/// <summary>How a feature of a seat is held.</summary>
	public enum FeatureType
	{
		Trial,
		Paid,
	}

	/// <summary>The features a seat can hold (those the launcher and the design browser (107) name).</summary>
	public enum FeatureId
	{
		CloudStorage,
		NngSeatMltrainer,
	}

	public class ReservedFeature
	{
		public FeatureType Type { get; set; }

		public FeatureId Id { get; set; }
	}

	/// <summary>The seat held by this computer and its features.</summary>
	public class SeatStatus
	{
		public DateTime ValidUntil { get; set; }

		public System.Collections.Generic.List<ReservedFeature> ReservedFeatures { get; } = new System.Collections.Generic.List<ReservedFeature>();
	}

	public interface ISeatStatusProvider
	{
		/// <summary>The seat held; null when none is.</summary>
		Task<SeatStatus> GetSeatStatusAsync(EmbeddedOperationMode mode, CancellationToken cancellationToken);

		/// <summary>True when the seat held reserves the feature.</summary>
		Task<bool> IsFeatureReservedAsync(FeatureId feature, CancellationToken cancellationToken);
	}

	/// <summary>A reserved seat; disposing it gives it back.</summary>
	public interface ISeatReservation : IDisposable
	{
	}

	public interface ISeatReservationService
	{
		Task<ISeatReservation> ReserveSeatAsync(CancellationToken cancellationToken);
	}

	public class SeatStatusProvider : ISeatStatusProvider
	{
		public Task<SeatStatus> GetSeatStatusAsync(EmbeddedOperationMode mode, CancellationToken cancellationToken)
		{
			return Task.FromResult<SeatStatus>(null);
		}

		/// <summary>No seat is held, so no feature is reserved.</summary>
		public Task<bool> IsFeatureReservedAsync(FeatureId feature, CancellationToken cancellationToken)
		{
			return Task.FromResult(false);
		}
	}

	public class SeatReservationService : ISeatReservationService
	{
		public Task<ISeatReservation> ReserveSeatAsync(CancellationToken cancellationToken)
		{
			throw new UnauthorizedAccessException("No seat is available: not licensed.");
		}
	}
}
