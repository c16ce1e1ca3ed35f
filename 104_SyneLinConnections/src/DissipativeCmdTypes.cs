using GALVENO;
using System;

namespace SyneLin.Connections
{
	/// <summary>
	/// Defines Id strings for all dissipative operation/command types
	/// </summary>
	public static class DissipativeCmdTypes
	{
		/// <summary>
		/// Command id for ECEN code
		/// </summary>
		public const string DissipativeItemEcenCommandId = "00100000-0000-0000-0000-000000000000";

		/// <summary>
		/// Command id for American code
		/// </summary>
		public const string DissipativeItemAmericanCommandId = "00200000-0000-0000-0000-000000000000";

		/// <summary>
		/// Command id for Australian code
		/// </summary>
		public const string DissipativeItemAusCommandId = "00300000-0000-0000-0000-000000000000";

		/// <summary>
		/// Command id for Canadian code
		/// </summary>
		public const string DissipativeItemCanadaCommandId = "00400000-0000-0000-0000-000000000000";

		/// <summary>
		/// Command id for Russian code
		/// </summary>
		public const string DissipativeItemRusCommandId = "00500000-0000-0000-0000-000000000000";

		/// <summary>
		/// Command id for Chinese code
		/// </summary>
		public const string DissipativeItemChnCommandId = "00600000-0000-0000-0000-000000000000";

		/// <summary>
		/// Command id for Indian code
		/// </summary>
		public const string DissipativeItemINDCommandId = "00700000-0000-0000-0000-000000000000";

        /// <summary>
        /// Command id for Hong Kong code
        /// </summary>
        public const string DissipativeItemHKGCommandId = "00800000-0000-0000-0000-000000000000";

        /// <summary>
        /// Command guid for ECEN code
        /// </summary>
        public static readonly Guid DissipativeItemEcenCommandGuid = new Guid(DissipativeItemEcenCommandId);

		/// <summary>
		/// Command guid for American code
		/// </summary>
		public static readonly Guid DissipativeItemAmericanCommandGuid = new Guid(DissipativeItemAmericanCommandId);

		/// <summary>
		/// Command guid for Australian code
		/// </summary>
		public static readonly Guid DissipativeItemAusCommandGuid = new Guid(DissipativeItemAusCommandId);

		/// <summary>
		/// Command guid for Canadian code
		/// </summary>
		public static readonly Guid DissipativeItemCanadaCommandGuid = new Guid(DissipativeItemCanadaCommandId);

		/// <summary>
		/// Command guid for Russian code
		/// </summary>
		public static readonly Guid DissipativeItemRusCommandGuid = new Guid(DissipativeItemRusCommandId);

		/// <summary>
		/// Command guid for Chinese code
		/// </summary>
		public static readonly Guid DissipativeItemChnCommandGuid = new Guid(DissipativeItemChnCommandId);

		/// <summary>
		/// Command guid for Indian code
		/// </summary>
		public static readonly Guid DissipativeItemINDCommandGuid = new Guid(DissipativeItemINDCommandId);

        /// <summary>
        /// Command guid for Hong Kong code
        /// </summary>
        public static readonly Guid DissipativeItemHKGCommandGuid = new Guid(DissipativeItemHKGCommandId);

        /// <summary>
        /// Return guid for given country code.
        /// </summary>
        /// <param name="code">Country code</param>
        /// <returns>Guid for given country code</returns>
        public static Guid GetCommandGuid(CountryCode code)
		{
			// Each supported code maps to its own fixed guid; adding a CountryCode value here also
			// needs a matching id constant and a container registration under the same id string.
			switch (code)
			{
				// EC is the first case only by layout; order of cases has no effect because each
				// returns at once.
				case CountryCode.EC:
					return DissipativeItemEcenCommandGuid;

				case CountryCode.US:
					return DissipativeItemAmericanCommandGuid;

				case CountryCode.CA:
					return DissipativeItemCanadaCommandGuid;

				case CountryCode.AU:
					return DissipativeItemAusCommandGuid;

				case CountryCode.RU:
					return DissipativeItemRusCommandGuid;

				case CountryCode.CN:
					return DissipativeItemChnCommandGuid;

				case CountryCode.IN:
					return DissipativeItemINDCommandGuid;

                // HK gets its own id even though it is listed last, so it resolves to a distinct
                // registration rather than sharing another code's.
                case CountryCode.HK:
                    return DissipativeItemHKGCommandGuid;

                // Any CountryCode without a case, including values added to the enum later, throws
                // here instead of falling back to a default guid.
                default:
					throw new Exception("DissipativeCmdTypes: Unsupported CountryCode");
			}
		}
	}
}
