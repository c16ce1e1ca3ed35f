/*
 * Declares the access-validation contract: a two-valued result enum, a data-contract record of
 * service id, expiration, credit and description, and a disposable service interface whose two
 * WsServiceMethod members take the id wrapped in an IntParam and return that record.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace SyneLin.Common
{
	/// <summary>
	/// Validation result.
	/// </summary>
	public enum AccessValidationResult
	{
		/// <summary>
		/// Permitted is 0, so a default-initialized result reads as permitted.
		/// </summary>
		Permitted = 0,
		Refused
	}

	[DataContract]
	public class ServiceValidationResult
	{
		[DataMember]
		public int ServiceId { get; set; }
		[DataMember]
		public DateTime Expiration { get; set; }
		[DataMember]
		public int Credit { get; set; }
		[DataMember]
		public string ServiceDescription { get; set; }
	}

	[Guid("8DD1C5CD-B99C-4D99-BC59-0B2025DD17EC")]
	[WsServiceInterface]
	public interface IAccessValidationService : IDisposable
	{
		AccessValidationResult IsServiceAvailable(int serviceId);

		AccessValidationResult NotifyServiceUse(int serviceId);

		[WsServiceMethod]
		ServiceValidationResult NotifyServiceUsage(WsLib.IntParam serviceId);

		[WsServiceMethod]
		ServiceValidationResult ValidateAccess(WsLib.IntParam serviceIdParam);
	}
}
