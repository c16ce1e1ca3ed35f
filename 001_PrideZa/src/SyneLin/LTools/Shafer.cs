/*
 * Wraps a native licensing library for the rest of the program. It loads and configures the
 * library through Init, then forwards license, feature, expiry, credential and usage calls to it.
 * Init works out a security offset once, and nearly every instance wrapper subtracts that offset
 * from the native return code before giving it back. Strings the library hands out as pointers are
 * copied into managed strings and then released with NSLFree. The expected order is Init first,
 * then the query and feature calls, and finally ApplicationEnd or ApplicationEndNSL to close the
 * library.
 */
using SyneLin.OpenModel.Connectivity.Offline;
using PrideZa.Diagnostics;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace SyneLin.LTools
{
	/// <summary>
	/// Instances hold the security offset, the application transaction id and the work directory,
	/// so the wrappers that adjust return codes need the same instance that ran Init. The static
	/// members (the imports, the code-to-text lookups and GetErrorMessage) work without an
	/// instance.
	/// </summary>
	internal sealed class Shafer
	{
		/// <summary>
		/// Callback signature for the userAuthenticator argument of NSLSetCredentials.
		/// SetCredentials passes null for it, so no managed callback is ever handed to the library
		/// from this class.
		/// </summary>
		internal delegate int UserAuth(string username, string password, IntPtr data, ref string authToken, int outDataSize, ref IntPtr outData);

		/// <summary>
		/// Shared decoder that turns a byte array plus a number into a string. Static field
		/// initializers run in textual order, and ideaLogger's initializer calls it. So this field
		/// must stay declared above ideaLogger, or type initialization fails with a null reference.
		/// </summary>
		private static StringEncoder enc = new StringEncoder();

		/* Constants */
		private const string shafer = "ShaferFilechck.DLL";

		/* Enumerations */
		internal enum PrivacyValues : short
		{
			/// <summary>
			/// The underlying type is short so that SetPrivacy can cast a value straight to the
			/// short parameter of NSASetPrivacy.
			/// </summary>
			OFF = 0,
			ON  = 1,
			NOT_SET = 2
		}

		/// <summary>
		/// Status codes with readable text attached through DescriptionAttribute. The grouping
		/// comments split the valid states (zero and above) from the error groups (negative).
		/// Values are explicit and not contiguous, so code that maps from raw integers must not
		/// assume a dense range.
		/// </summary>
		internal enum LicenseStatus : int
		{
			// Prd_Stat_Valid
			[Description("Normal LTCO")]
			PROD_LTCO_AUTHORIZED = 51,
			[Description("Online concurrency LTCO")]
			PROD_LTCO_CONCURRENT = 53,
			[Description("NetworkMaster")]
			PROD_LTCO_ACCOUNT = 54,
			[Description("ABL concurrent LTCO")]
			PROD_LTCO_ACCOUNT_CONCURRENT = 55,
			[Description("NetworkMaster")]
			PROD_NETWORK_MASTER = 16,
			[Description("ActivatedNetworkLTCO")]
			PROD_NETWORK_LTCO = 15,
			[Description("ActivatedNetwork")]
			PROD_NETWORK = 14,
			[Description("ActivatedABL")]
			PROD_ABL = 4,
			[Description("ActivatedABLConcurrent")]
			PROD_ABL_CONCURRENT = 5,
			[Description("ActivatedConcurrent")]
			PROD_CONCURRENT = 3,
			[Description("InTrial")]
			PROD_INTRIAL = 2,
			[Description("Authorized")]
			PROD_AUTHORIZED = 1,
			[Description("Undetermined")]
			PROD_UNDETERMINED = 0,

			// Prd_Stat_Error
			[Description("Product has expired")]
			PROD_PRODEXPIRED = -1,
			[Description("Backtime Counter Tripped")]
			PROD_BTCOUNTER = -2,
			[Description("Feature not Authorised")]
			PROD_FAETURESWICHEDOFF = -3,
			[Description("Feature/Product not Found")]
			PROD_PRODFEATNOTFOUND = -4,
			[Description("License doesn't verify")]
			PROD_LICENSE_DOESNT_VERIFY = -5,
			[Description("Returned license to server")]
			PROD_RETURNED_LICENSE = -6,
			[Description("Date set back too far")]
			PROD_DATE_SET_BACK_TOO_FAR = -7,
			[Description("Product in Invalid State")]
			PROD_INVALID_STATE = -8,
			[Description("License is a activation receipt")]
			PROD_OFFLINELIC_RECEIPT = -9,

			// Daemon/Client Error Conditions
			[Description("No Available Licenses")]
			PROD_NO_LICENSES = -50,
			[Description("Daemon Failed to Verify")]
			PROD_DAEMON_VERIFY_FAILURE = -51,
			[Description("Daemon System ID Failure")]
			PROD_DAEMON_SYSTEMID_FAILURE = -52,
			[Description("Daemon didn't find metadata")]
			PROD_DAEMON_MISSING_META = -53,

			[Description("Shafer marked Simon invalid")]
			PROD_SHAFER_INVALID = -60,
			[Description("ABL cached credentials need validattion")]
			PROD_SHAFER_CREDCHECK = -70,

			[Description("Error start")]
			PROD_SERVER_ERROR_START = 100,
			[Description("Product is InActive")]
			PROD_PRODINACTIVE = -110,
			[Description("Invalid Trial Period")]
			PROD_INVALIDTRIAL = -111,
			[Description("ComputerID has already been activated")]
			PROD_COMPUTERIDALREADYACTIVE = -112,
			[Description("Trial Expired")]
			PROD_EXPIRED = -113,
			[Description("LicenseCode is inactive")]
			PROD_LCINACTIVE = -114,
			[Description("Number of Allowed Activations Exceeded")]
			PROD_NOT_AUTHORIZED = -115,
			[Description("Subscription Expired")]
			PROD_SUBSCRIPTION_EXPIRED = -116,
			[Description("Duplicate Device ID")]
			PROD_DUPLICATE_DEVICE = -117,

			// Network Feature Errors
			[Description("Too Many Heartbeats Missed (Network)")]
			PROD_MISSED_HEARTBEATS = -200,
			[Description("Seat Revoked By Daemon")]
			PROD_SEAT_REVOKED = -201,
		};

		/// <summary>
		/// Uses the same numeric scheme as FEATSTATUS below: 1 means authorized, 0 is unset, and
		/// each negative value is a distinct failure.
		/// </summary>
		internal enum POOLSTATUS
		{
			POOLSTATUS_EXPIRED = -5,    /* Subscription expired */
			POOLSTATUS_UNAUTH  = -4,    /* No FLPOOL named feature in product */
			POOLSTATUS_DENIED  = -3,    /* Too many instances of product running */
			POOLSTATUS_UNKNOWN = -2,    /* Unknown error with user */
			POOLSTATUS_ERROR   = -1,    /* Unknown error with user */
			POOLSTATUS_UNSET   = 0,     /* Unset state (shouldn't be returned) */
			POOLSTATUS_AUTH    = 1,     /* User is authorized */
		}
		/// <summary>
		/// Mirrors POOLSTATUS value for value, so a raw integer maps to the same meaning in either
		/// enum.
		/// </summary>
		internal enum FEATSTATUS
		{
			FEATSTATUS_EXPIRED = -5,    /* Subscription expired */
			FEATSTATUS_UNAUTH  = -4,    /* No FLPOOL named feature in product */
			FEATSTATUS_DENIED  = -3,    /* Too many instances of product running */
			FEATSTATUS_UNKNOWN = -2,    /* Unknown error with user */
			FEATSTATUS_ERROR   = -1,    /* Unknown error with user */
			FEATSTATUS_UNSET   = 0,     /* Unset state (shouldn't be returned) */
			FEATSTATUS_AUTH    = 1,     /* Feature is enabled */
		}

		/* Imports */
		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NalpLibOpen", CharSet = CharSet.Ansi)]
		internal static extern int NalpLibOpen([MarshalAs(UnmanagedType.LPUTF8Str)] string xmlParms);

		/// <summary>
		/// Closes the library. Init calls it before reopening, and both ApplicationEnd variants
		/// call it at the end of a session.
		/// </summary>
		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NalpLibClose")]
		internal static extern int NalpLibClose();

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetLicenseStatus")]
		internal static extern int NSLGetLicenseStatus(out int licenseStatus);

		/// <summary>
		/// Both string arguments are marshalled as UTF-8. The status is passed by ref, so the
		/// native side can read it and write it back.
		/// </summary>
		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetLicense", CharSet = CharSet.Ansi)]
		internal static extern int NSLGetLicense([MarshalAs(UnmanagedType.LPUTF8Str)] string licenseCode, ref int licenseStatus, [MarshalAs(UnmanagedType.LPUTF8Str)] string regInfo);

		/* Webservice authentication methods.  Used in cases where Shafer requires username and password but xmlParms isn't setup for authentication. */
		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLSetCredentials")]
		internal static extern int NSLSetCredentials([MarshalAs(UnmanagedType.LPUTF8Str)] string ursername, [MarshalAs(UnmanagedType.LPUTF8Str)] string password, UserAuth userAuthenticator, int dataSize, IntPtr data);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLCheckCredentials")]
		internal static extern int NSLCheckCredentials();

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLClearCredentials")]
		internal static extern int NSLClearCredentials();

		/// <summary>
		/// Same library and Cdecl convention as the other imports. The managed overload of the same
		/// name further down takes an out string instead of an out IntPtr, which is how the
		/// compiler tells the two apart.
		/// </summary>
		[DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetComputerID")]
		internal static extern int NSLGetComputerID(out IntPtr computerID);

		/// <summary>
		/// Unlike the trial, lease and maintenance variants, this one uses unsigned seconds, so its
		/// wrapper GetSubscriptionExpirySecs takes a ref uint.
		/// </summary>
		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetSubExpSec")]
		internal static extern int NSLGetSubExpSec(ref uint expirySecs, ref uint epochSecs);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetSubExpDate")]
		internal static extern int NSLGetSubExpDate(out IntPtr expiryDateTime);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetTrialExpSec")]
		internal static extern int NSLGetTrialExpSec(ref int expirySecs, ref int epochSecs);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetTrialExpDate")]
		internal static extern int NSLGetTrialExpDate(out IntPtr expiryDateTime);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetLeaseExpSec")]
		internal static extern int NSLGetLeaseExpSec(ref int expirySecs, ref int epochSecs);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetLeaseExpDate")]
		internal static extern int NSLGetLeaseExpDate(out IntPtr expiryDateTime);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetMaintExpSec")]
		internal static extern int NSLGetMaintExpSec(ref int expirySecs, ref int epochSecs);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetMaintExpDate")]
		internal static extern int NSLGetMaintExpDate(out IntPtr expiryDateTime);

		/// <summary>
		/// Takes a connection timeout and a transaction timeout. The only wrapper,
		/// NSLTestInternetConnection, passes 0 for both.
		/// </summary>
		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLTestConnection2")]
		internal static extern int NSLTestConnection2(uint connTimeOut, uint transTimeOut);

		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLReturnLicense")]
		internal static extern int NSLReturnLicense([MarshalAs(UnmanagedType.LPUTF8Str)] string licenseCode, ref int licenseStatus);

		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetUDFValue")]
		internal static extern int NSLGetUDFValue([MarshalAs(UnmanagedType.LPUTF8Str)] string fieldname, out IntPtr fieldValue);

		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetDeactivationCertReq")]
		internal static extern int NSLGetDeactivationCertReq([MarshalAs(UnmanagedType.LPUTF8Str)] string licenseNumber, out IntPtr certificate);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NalpGetErrorMsg")]
		internal static extern int NalpGetErrorMsg(int errorNumber, out IntPtr errorMessage);

		/// <summary>
		/// Releases a buffer the library returned through an out IntPtr. Each string-returning
		/// wrapper calls it right after copying the text into a managed string.
		/// </summary>
		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLFree")]
		internal static extern int NSLFree(IntPtr myVar);

		/// <summary>
		/// Both outputs arrive as IntPtr, but GetLicenseInfo reads them as integer values rather
		/// than dereferencing them, and does not pass them to NSLFree.
		/// </summary>
		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetLicenseInfo")]
		internal static extern int NSLGetLicenseInfo(out IntPtr licenseType, out IntPtr actType);

		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLCheckoutFeature")]
		internal static extern int NSLCheckoutFeature([MarshalAs(UnmanagedType.LPUTF8Str)] string featureName, ref int featureStat, [MarshalAs(UnmanagedType.LPUTF8Str)] string licenseNo);

		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLReturnFeature")]
		internal static extern int NSLReturnFeature([MarshalAs(UnmanagedType.LPUTF8Str)] string featureName, [MarshalAs(UnmanagedType.LPUTF8Str)] string licenseNo);

		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetFeatureStatus")]
		internal static extern int NSLGetFeatureStatus([MarshalAs(UnmanagedType.LPUTF8Str)] string featureName, ref int featureStatus);

		/// <summary>
		/// The transaction id is passed by ref. Each matching stop call takes a transaction id the
		/// same way.
		/// </summary>
		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAFeatureStart")]
		internal static extern int NSAFeatureStart([MarshalAs(UnmanagedType.LPUTF8Str)] string username, [MarshalAs(UnmanagedType.LPUTF8Str)] string featureCode, [MarshalAs(UnmanagedType.LPUTF8Str)] string nsaClientData, ref uint txnID);

		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAFeatureStop")]
		internal static extern int NSAFeatureStop([MarshalAs(UnmanagedType.LPUTF8Str)] string username, [MarshalAs(UnmanagedType.LPUTF8Str)] string featureCode, [MarshalAs(UnmanagedType.LPUTF8Str)] string nsaClientData, ref uint txnID);

		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAAppStop")]
		internal static extern int NSAAppStop([MarshalAs(UnmanagedType.LPUTF8Str)] string username, [MarshalAs(UnmanagedType.LPUTF8Str)] string nsaClientData, ref uint txnID);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAValidateLibrary")]
		internal static extern int NSAValidateLibrary(int customerID, int productID);

		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAGetPrivacy")]
		internal static extern int NSAGetPrivacy();


		[DllImport(shafer, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSASetPrivacy")]
		internal static extern int NSASetPrivacy(short privSetting);

		[DllImport(shafer, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSASendCache")]
		internal static extern int NSASendCache([MarshalAs(UnmanagedType.LPUTF8Str)] string username, ref uint txnID);

		/// <summary>
		/// Maps a numeric license-type code to text decoded on every call. Codes 0 and 2 through 18
		/// each have an entry. Code 1, and any code above 18, falls to the default and yields an
		/// empty string, so callers cannot tell an unknown code from a missing entry.
		/// </summary>
		internal static string GetLicenseType(uint code)
		{
			switch (code)
			{
				case 0:
					return enc.Decrypt(() => new byte[] { 80, 6, 105, 8, 98, 10, 101, 12, 98, 14, 120, 16, 127, 18 }, 5);
				case 2:
					return enc.Decrypt(() => new byte[] { 81, 6, 117, 8, 96, 10, 106, 12, 97, 14 }, 5);
				case 3:
					return enc.Decrypt(() => new byte[] { 85, 6, 98, 8, 123, 10, 102, 12, 108, 14, 97, 16, 116, 18, 125, 20, 97, 22, 55, 24, 49, 26, 117, 28, 114, 30, 123, 32, 68, 34, 14, 36, 73, 38, 72, 40, 74, 42, 64, 44, 72, 46, 75, 48, 24, 50 }, 5);
				case 4:
					return enc.Decrypt(() => new byte[] { 89, 10, 110, 12, 127, 14, 98, 16, 112, 18, 125, 20, 112, 22, 121, 24, 109, 26, 59, 28, 53, 30, 124, 32, 78, 34, 77, 36, 70, 38, 82, 40, 91, 42, 89, 44, 72, 46, 65, 48, 69, 50, 26, 52 }, 9);
				case 5:
					return enc.Decrypt(() => new byte[] { 90, 10, 126, 12, 111, 14, 124, 16, 114, 18, 97, 20, 124, 22, 103, 24, 109, 26, 114, 28, 114, 30, 113, 32, 1, 34, 11, 36, 75, 38, 72, 40, 77, 42, 78, 44, 0, 46, 67, 48, 94, 50, 80, 52, 94, 54, 82, 56, 93, 58, 18, 60 }, 9);
				case 6:
					return enc.Decrypt(() => new byte[] { 90, 10, 126, 12, 111, 14, 124, 16, 114, 18, 97, 20, 124, 22, 103, 24, 109, 26, 114, 28, 114, 30, 113, 32, 1, 34, 11, 36, 70, 38, 72, 40, 71, 42, 72, 44, 88, 46, 93, 48, 67, 50, 86, 52, 91, 54, 67, 56, 16, 58 }, 9);
				case 7:
					return enc.Decrypt(() => new byte[] { 71, 10, 110, 12, 121, 14, 120, 16, 126, 18, 97, 20, 126, 22, 55, 24, 85, 26, 114, 28, 126, 30, 122, 32, 79, 34, 80, 36, 64, 38 }, 9);
				case 8:
					return enc.Decrypt(() => new byte[] { 92, 16, 100, 18, 113, 20, 102, 22, 116, 24, 107, 26, 114, 28, 109, 30, 107, 32, 72, 34, 76, 36, 75, 38, 7, 40, 103, 42, 78, 44, 89, 46, 88, 48, 94, 50, 65, 52, 94, 54, 23, 56, 117, 58, 82, 60, 94, 62, 90, 64, 47, 66, 48, 68, 32, 70 }, 15);
				case 9:
					return enc.Decrypt(() => new byte[] { 65, 16, 116, 18, 103, 20, 98, 22, 120, 24, 107, 26, 112, 28, 61, 30, 83, 32, 72, 34, 64, 36, 64, 38, 73, 40, 90, 42, 78, 44, 13, 46, 99, 48, 101, 50, 112, 52, 122, 54 }, 15);
				case 10:
					return enc.Decrypt(() => new byte[] { 91, 22, 114, 24, 109, 26, 108, 28, 114, 30, 109, 32, 74, 34, 3, 36, 105, 38, 78, 40, 74, 42, 78, 44, 67, 46, 92, 48, 84, 50, 19, 52, 29, 54, 120, 56, 124, 58, 118, 60, 20, 62 }, 21);
				case 11:
					return enc.Decrypt(() => new byte[] { 89, 25, 121, 27, 127, 29, 113, 31, 85, 33, 76, 35, 80, 37, 6, 39, 74, 41, 75, 43, 95, 45, 75, 47, 84, 49 }, 24);
				case 12:
					return enc.Decrypt(() => new byte[] { 75, 25, 111, 27, 126, 29, 109, 31, 67, 33, 80, 35, 77, 37, 86, 39, 92, 41, 67, 43, 67, 45, 64, 47, 16, 49, 26, 51, 117, 53, 85, 55, 91, 57, 85, 59, 73, 61, 80, 63, 52, 65, 98, 67, 38, 69, 39, 71, 59, 73, 47, 75, 40, 77, 103, 79 }, 24);
				case 13:
					return enc.Decrypt(() => new byte[] { 89, 27, 115, 29, 112, 31, 67, 33, 87, 35, 86, 37, 84, 39, 77, 41, 68, 43, 88, 45, 14, 47, 24, 49, 115, 51, 87, 53, 85, 55, 87, 57, 79, 59, 82, 61, 74, 63, 96, 65, 32, 67, 37, 69, 53, 71, 45, 73, 46, 75, 101, 77 }, 26);
				case 14:
					return enc.Decrypt(() => new byte[] { 73, 27, 105, 29, 124, 31, 83, 33, 65, 35, 86, 37, 79, 39, 88, 41, 94, 43, 69, 45, 65, 47, 94, 49, 18, 51, 119, 53, 89, 55, 86, 57, 89, 59, 73, 61, 76, 63, 50, 65, 39, 67, 42, 69, 50, 71, 104, 73, 98, 75, 13, 77, 45, 79, 51, 81, 61, 83, 33, 85, 56, 87, 44, 89, 122, 91, 62, 93, 63, 95, 19, 97, 7, 99, 0, 101, 79, 103 }, 26);
				case 15:
					return enc.Decrypt(() => new byte[] { 86, 27, 72, 29, 93, 31, 111, 33 }, 26);
				case 16:
					return enc.Decrypt(() => new byte[] { 89, 27, 115, 29, 112, 31, 67, 33, 87, 35, 86, 37, 84, 39, 77, 41, 68, 43, 88, 45, 14, 47, 124, 49, 102, 51, 119, 53, 121, 55 }, 26);
				case 17:
					return enc.Decrypt(() => new byte[] { 93, 29, 125, 31, 67, 33, 77, 35, 81, 37, 72, 39, 92, 41, 10, 43, 78, 45, 79, 47, 67, 49, 87, 51, 80, 53, 22, 55, 116, 57, 110, 59, 127, 61, 113, 63 }, 28);
				case 18:
					return enc.Decrypt(() => new byte[] { 98, 36, 70, 38, 68, 40, 70, 42, 94, 44, 67, 46, 91, 48, 17, 50, 81, 52, 84, 54, 68, 56, 92, 58, 95, 60, 29, 62, 124, 64, 46, 66, 45, 68, 38, 70, 50, 72, 59, 74, 57, 76, 40, 78, 33, 80, 37, 82, 115, 84, 25, 86, 3, 88, 26, 90, 20, 92 }, 35);
				default:
					return "";
			}
		}

		/// <summary>
		/// Same lookup pattern as GetLicenseType, for codes 0 through 4. Every other code returns
		/// an empty string.
		/// </summary>
		internal static string GetActivationType(uint code)
		{
			switch (code)
			{
				case 0:
					return enc.Decrypt(() => new byte[] { 113, 37, 72, 39, 67, 41, 68, 43, 67, 45, 89, 47, 94, 49 }, 36);
				case 1:
					return enc.Decrypt(() => new byte[] { 107, 37, 72, 39, 68, 41, 67, 43, 66, 45, 75, 47 }, 36);
				case 2:
					return enc.Decrypt(() => new byte[] { 107, 37, 64, 39, 78, 41, 70, 43, 69, 45, 64, 47, 85, 49 }, 36);
				case 3:
					return enc.Decrypt(() => new byte[] { 96, 37, 71, 39, 77, 41, 71, 43, 67, 45, 64, 47 }, 36);
				case 4:
					return enc.Decrypt(() => new byte[] { 116, 39, 77, 41, 89, 43, 73, 45, 92, 47, 70, 49, 87, 51, 80, 53 }, 38);
				default:
					return "";
			}
		}

		/// <summary>
		/// Static logger shared by all instances. Init checks its debug flag to choose one of the
		/// configuration values.
		/// </summary>
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(enc.Decrypt(() => new byte[] { 122, 20, 113, 22, 114, 24, 120, 26, 53, 28, 109, 30, 109, 32, 78, 34, 87, 36 }, 19), LoggerCreationOptions.None);
		/// <summary>
		/// Transaction id that ApplicationEnd passes by ref to NSAAppStop. It starts at 0 for each
		/// new instance.
		/// </summary>
		private uint _applicationTxnID = 0;
		/// <summary>
		/// Subtracted from nearly every instance wrapper's native return code. It stays 0 unless
		/// Init computes it, and in that case results pass through unchanged.
		/// </summary>
		private uint _securityOffset = 0;
		/// <summary>
		/// Holds the directory path given to the library. Init overwrites it once, as explained
		/// below.
		/// </summary>
		private string _workDir;

		/// <summary>
		/// Builds the parameter set and opens the library. It retries once for known open failures,
		/// forces privacy off, and then validates the library with the customer and product ids. It
		/// returns the raw native status, with no offset applied. On a load-format exception it
		/// sets badImage and returns the status held at that moment, which is 0 if the first open
		/// threw.
		/// </summary>
		internal int Init(ref bool badImage, Proxy proxy)
		{
			NalpLibConfiguration configurationData = new NalpLibConfiguration();
			int status = 0;

			// Generate security offset
			uint licenseTXN = (uint)GetInt(() => 150);
			// The offset is derived only when X, Y and Z are all non-zero. Otherwise the field
			// keeps its current value, which is 0 on a fresh instance. In that case every wrapper
			// returns native codes unchanged.
			if (configurationData.X != 0 && configurationData.Y != 0 && configurationData.Z != 0)
			{
				// The same licenseTXN value (150) used here is also sent to the library as one of
				// the XML parameters below.
				_securityOffset = AppUtils.CalculateSecurityOffSet(licenseTXN, configurationData.X, configurationData.Y, configurationData.Z);
			}

			string proxyIP = string.Empty;
			string proxyPort = string.Empty;
			string proxyUsername = string.Empty;
			string proxyPassword = string.Empty;
			// With no proxy, all four proxy entries stay empty strings rather than null, so every
			// dictionary value below is non-null.
			if (proxy != null)
			{
				proxyIP = proxy.IP;
				proxyPort = proxy.Port.ToString();
				proxyUsername = proxy.Username;
				proxyPassword = SecureStringTools.ToInsecureString(proxy.Password);
			}

			// Create the data upload directory if it doesn't exist.
			_workDir = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}{enc.Decrypt(() => new byte[] { 122, 39, 97, 41, 110, 43, 105, 45, 111, 47, 111, 49, 96, 51, 103, 53 }, 38)}";
			// Only this first path is created here. The next assignment replaces _workDir with a
			// second path, and that second path is the one passed to the library and cleaned on
			// retry.
			if (!Directory.Exists(_workDir))
			{
				Directory.CreateDirectory(_workDir);
			}
			// From here on _workDir holds this second path. It is used twice in the parameter
			// dictionary and by the file cleanup below.
			_workDir = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}{enc.Decrypt(() => new byte[] { 116, 41, 99, 43, 104, 45, 107, 47, 113, 49, 109, 51, 102, 53, 101, 55, 100, 57, 105, 59, 84, 61, 95, 63, 38, 65, 39, 67, 54, 69 }, 40)}";
			// Keys are decoded at run time. Values come from fixed integers, the proxy details,
			// _workDir, licenseTXN and the daemon settings, with null daemon settings turned into
			// empty strings. The first entry is 4 when debug logging is enabled and 3 otherwise.
			Dictionary<string, string> xmlParams = new Dictionary<string, string>
			{
				{ enc.Decrypt(() => new byte[] { 100, 41, 69, 43, 75, 45, 98, 47, 85, 49, 68, 51, 81, 53, 90, 55 }, 40), ideaLogger.IsDebugEnabled ? GetInt(() => 4).ToString() : GetInt(() => 3).ToString() },
				{ enc.Decrypt(() => new byte[] { 86, 28, 124, 30, 103, 32, 109, 34, 76, 36, 66, 38, 116, 40, 64, 42, 81, 44, 72, 46 }, 27), GetInt(() => 524800).ToString() },
				{ enc.Decrypt(() => new byte[] { 77, 3, 98, 5, 96, 7, 100, 9, 99, 11, 98, 13, 107, 15, 93, 17, 125, 19, 112, 21, 115, 23 }, 2), GetInt(() => 0).ToString() },
				{ enc.Decrypt(() => new byte[] { 78, 3, 107, 5, 97, 7, 76, 9, 99, 11, 126, 13 }, 2), _workDir },
				{ enc.Decrypt(() => new byte[] { 78, 3, 107, 5, 97, 7, 89, 9, 70, 11, 105, 13, 96, 15 }, 2), GetInt(() => 300).ToString() },
				{ enc.Decrypt(() => new byte[] { 69, 7, 105, 9, 105, 11, 100, 13, 107, 15, 65, 17, 94, 19, 113, 21, 120, 23 }, 6), GetInt(() => 25).ToString() },
				{ enc.Decrypt(() => new byte[] { 85, 7, 103, 9, 107, 11, 124, 13, 90, 15, 120, 17, 96, 19, 113, 21, 119, 23, 124, 25, 105, 27, 81, 29, 119, 31, 78, 33 }, 6), GetInt(() => 10).ToString() },
				{ enc.Decrypt(() => new byte[] { 88, 12, 98, 14, 110, 16, 97, 18, 71, 20, 125, 22, 101, 24, 124, 26, 122, 28, 121, 30, 108, 32, 108, 34, 66, 36, 93, 38 }, 11), GetInt(() => 10).ToString() },
				{ enc.Decrypt(() => new byte[] { 93, 14, 125, 16, 126, 18, 107, 20, 108, 22, 94, 24, 73, 26 }, 13), proxyIP },
				{ enc.Decrypt(() => new byte[] { 93, 14, 125, 16, 126, 18, 107, 20, 108, 22, 71, 24, 118, 26, 105, 28, 105, 30 }, 13), proxyPort },
				{ enc.Decrypt(() => new byte[] { 65, 18, 97, 20, 122, 22, 111, 24, 96, 26, 78, 28, 110, 30, 122, 32, 83, 34, 77, 36, 68, 38, 74, 40, 76, 42 }, 17), proxyUsername },
				{ enc.Decrypt(() => new byte[] { 88, 9, 120, 11, 99, 13, 118, 15, 105, 17, 66, 19, 117, 21, 101, 23, 107, 25, 109, 27, 115, 29, 108, 31, 68, 33 }, 8), proxyPassword },
				{ enc.Decrypt(() => new byte[] { 22, 89, 9, 91, 29, 93, 27, 95, 14, 97, 3, 99, 6, 101, 10, 103, 13, 105, 14, 107 }, 88), GetInt(() => 1).ToString() },
				{ enc.Decrypt(() => new byte[] { 22, 89, 9, 91, 16, 93, 27, 95, 14, 97, 3, 99, 6, 101, 10, 103, 13, 105, 14, 107 }, 88), GetInt(() => 1).ToString() },
				{ enc.Decrypt(() => new byte[] { 11, 89, 63, 91, 63, 93, 43, 95, 18, 97, 11, 99, 16, 101, 31, 103, 62, 105, 11, 107, 0, 109, 27, 111, 21, 113 }, 88), licenseTXN.ToString() },
				{ enc.Decrypt(() => new byte[] { 15, 89, 53, 91, 46, 93, 53, 95, 36, 97, 11, 99, 22, 101 }, 88), _workDir },
				{ enc.Decrypt(() => new byte[] { 29, 89, 52, 91, 63, 93, 44, 95, 25, 97, 18, 99, 16, 101 }, 88), GetInt(() => 0).ToString() },
				{ enc.Decrypt(() => new byte[] { 69, 2, 98, 4, 96, 6, 106, 8, 102, 10, 101, 12, 68, 14, 95, 16 }, 1), configurationData.DaemonIP ?? string.Empty },
				{ enc.Decrypt(() => new byte[] { 66, 7, 105, 9, 111, 11, 97, 13, 97, 15, 126, 17, 66, 19, 123, 21, 100, 23, 108, 25 }, 6), configurationData.DaemonPort ?? string.Empty},
				{ enc.Decrypt(() => new byte[] { 79, 12, 108, 14, 106, 16, 124, 18, 124, 20, 123, 22, 66, 24, 106, 26, 126, 28, 111, 30 }, 11), configurationData.DaemonUser ?? string.Empty },
				{ enc.Decrypt(() => new byte[] { 86, 19, 117, 21, 115, 23, 117, 25, 117, 27, 114, 29, 78, 31, 65, 33, 81, 35, 87, 37 }, 18), configurationData.DaemonPass ?? string.Empty },
			};
			// Converts the dictionary into the single XML string that NalpLibOpen takes, using a
			// decoded name for the enclosing element.
			string xmlParameters = AppUtils.ConstructXMLVariableTag(xmlParams, enc.Decrypt(() => new byte[] { 123, 41, 98, 43, 109, 45, 104, 47, 117, 49, 96, 51, 108, 53, 123, 55, 116, 57, 106, 59, 93, 61, 76, 63, 33, 65, 47, 67, 55, 69 }, 40));
			try
			{
				/* Open the Shafer library */
				status = NalpLibOpen(xmlParameters);

				// For either of these two open failures, the code deletes every file in the work
				// directory except those with a .log extension (compared case-insensitively), then
				// tries the open once more. If the directory is missing, GetFiles throws and the
				// general catch below returns -7089 or -2023.
				if (status == GetInt(() => -7089) || status == GetInt(() => -2023))
				{
					ideaLogger.LogInformation(string.Format(enc.Decrypt(() => new byte[] { 150, 198, 175, 200, 168, 202, 173, 204, 168, 206, 189, 208, 241, 210, 191, 212, 188, 214, 181, 216, 171, 218, 186, 220, 175, 222, 166, 224, 193, 226, 143, 228, 138, 230, 134, 232, 141, 234, 203, 236, 136, 238, 157, 240, 131, 242, 156, 244, 135, 246, 217, 248, 217, 250, 184, 252, 146, 254, 100, 1, 103, 3, 36, 5, 125, 7, 56, 9, 119, 11, 34, 13 }, 197), status));
					DirectoryInfo directory = new DirectoryInfo(_workDir);
					FileInfo[] files = directory.GetFiles();
					for (int i = 0; i < files.Length; i++)
					{
						FileInfo file = files[i];
						if (string.Compare(file.Extension, ".log", ignoreCase: true) != 0)
						{
							file.Delete();
						}
					}
					// A single retry. Whatever status this second open returns goes through the
					// checks that follow.
					status = NalpLibOpen(xmlParameters);
				}

				/* If Shafer is already open, close it and open it again. */
				if (status == GetInt(() => -3638))
				{
					// Closes the already-open instance and waits one second before reopening once.
					// There is no loop, so a repeat of the same code reaches the negative-status
					// check below.
					NalpLibClose();
					Thread.Sleep(1000);
					status = NalpLibOpen(xmlParameters);
				}

				/* NAR_PRL_ABS_PERM_LIC_INOP */
				if (status != GetInt(() => -1074) && status < 0)
				{
					// Any negative status except -1074 ends Init here, without the privacy change
					// or NSAValidateLibrary. A status of -1074 is let through and treated like
					// success.
					return status;
				}
				// GetPrivacy reports 1 or 0, but any non-zero result is reset to OFF here. The
				// return value of SetPrivacy is not used.
				if (GetPrivacy() != 0)
				{
					SetPrivacy(PrivacyValues.OFF);
				}
			}
			catch (BadImageFormatException ex)
			{
				ideaLogger.LogDebug(enc.Decrypt(() => new byte[] { 238, 190, 215, 192, 160, 194, 165, 196, 160, 198, 181, 200, 233, 202, 167, 204, 162, 206, 174, 208, 181, 210, 243, 212, 183, 214, 182, 216, 189, 218, 251, 220, 180, 222, 178, 224, 128, 226, 132, 228, 128, 230, 199, 232, 140, 234, 153, 236, 159, 238, 128, 240, 131, 242, 221, 244 }, 189), ex);
				// BadImageFormatException is raised when a native image cannot be loaded in this
				// process's format. The flag lets the caller tell that case apart from an ordinary
				// failure status.
				badImage = true;
				return status;
			}
			catch (Exception exception)
			{
				ideaLogger.LogDebug(enc.Decrypt(() => new byte[] { 75, 25, 114, 27, 125, 29, 120, 31, 69, 33, 80, 35, 4, 37, 74, 39, 71, 41, 75, 43, 72, 45, 14, 47, 85, 49, 64, 51, 70, 53, 89, 55, 74, 57, 20, 59 }, 24), exception);
				// For any other exception, the status is whatever the last completed open
				// returned, and badImage is left as the caller passed it.
				return status;
			}

			// NSA
			status = NSAValidateLibrary(configurationData.CustomerID, configurationData.ProductID);
			// A negative validation result is logged at debug level. Both branches return the same
			// status, so the caller sees the raw NSAValidateLibrary code.
			if (status < 0)
			{
				ideaLogger.LogDebug(string.Format(enc.Decrypt(() => new byte[] { 34, 114, 27, 116, 20, 118, 17, 120, 28, 122, 9, 124, 93, 126, 19, 128, 232, 130, 225, 132, 247, 134, 230, 136, 251, 138, 242, 140, 173, 142, 249, 144, 240, 146, 255, 148, 252, 150, 243, 152, 248, 154, 239, 156, 244, 158, 240, 160, 207, 162, 131, 164, 192, 166, 213, 168, 219, 170, 196, 172, 223, 174, 129, 176, 145, 178, 240, 180, 218, 182, 211, 184, 220, 186, 155, 188, 198, 190, 143, 192, 188, 194, 237, 196 }, 113), status));
				return status;
			}
			return status;
		}

		// return 1 - On, 0 - Off
		internal int GetPrivacy()
		{
			// Returns the native value directly, with no offset applied.
			return NSAGetPrivacy();
		}

		internal int SetPrivacy(PrivacyValues privacy)
		{
			// Casts the enum to short for the native call. The result is returned without the
			// offset.
			return NSASetPrivacy((short)privacy);
		}

		/// <summary>
		/// Sends the cache using a local transaction id that starts at 0, then signals the
		/// application stop with the instance's _applicationTxnID. Empty strings become null for
		/// the native call. Only the NSAAppStop result decides what happens next: a non-zero result
		/// returns at once and leaves the library open, while 0 goes on to close it. Results here
		/// are not offset-adjusted.
		/// </summary>
		internal int ApplicationEnd(string username)
		{
			uint nsaTXN = 0;
			string nsaClientData = "";
			int status = NSASendCache(username, ref nsaTXN);

			/* Tell NSA that this application has ended. */
			status = NSAAppStop(string.IsNullOrEmpty(username) ? null : username, string.IsNullOrEmpty(nsaClientData) ? null : nsaClientData, ref _applicationTxnID);
			if (status != 0)
			{
				return status;
			}

			/* Close the Shafer library. */
			status = NalpLibClose();

			return status;
		}

		/// <summary>
		/// Closes the library without the send-cache and app-stop calls. It suits sessions that
		/// never used the feature-usage calls.
		/// </summary>
		internal int ApplicationEndNSL()
		{
			/* Close the Shafer library. */
			return NalpLibClose();
		}


		/// <summary>
		/// Client data is always null. txnID is passed by ref so the caller's variable can carry
		/// the value that FeatureEnd later takes for the same feature.
		/// </summary>
		internal int FeatureStart(string username, string featureCode, ref uint txnID)
		{
			return NSAFeatureStart(username, featureCode, null, ref txnID);
		}

		/// <summary>
		/// txnID is taken by value, so any value the native stop call writes goes only into this
		/// method's copy. The empty client data is always sent as null.
		/// </summary>
		internal int FeatureEnd(string username, string featureCode, uint txnID)
		{
			string nsaClientData = "";
			return NSAFeatureStop(username, featureCode, string.IsNullOrEmpty(nsaClientData) ? null : nsaClientData, ref txnID);
		}

		/// <summary>
		/// The two outputs are read as plain integers and converted to uint. Convert.ToUInt32
		/// throws OverflowException for a negative value. Only the return code has the offset
		/// subtracted, not the two outputs.
		/// </summary>
		internal int GetLicenseInfo(ref uint licenseType, ref uint activationType)
		{
			IntPtr lic, act;
			int    ret;

			ret     = NSLGetLicenseInfo(out lic, out act);
			licenseType = Convert.ToUInt32(lic.ToInt32());
			activationType = Convert.ToUInt32(act.ToInt32());
			return ret - (int)_securityOffset;
		}
		

		/// <summary>
		/// Subtracts the offset, copies the ANSI text, then frees the native buffer.
		/// PtrToStringAnsi yields null when the pointer is zero. The copy must happen before
		/// NSLFree, because the buffer is invalid once it is freed.
		/// </summary>
		internal int NSLGetComputerID(out string computerId)
		{
			IntPtr ptrComputerID;
			int retVal = NSLGetComputerID(out ptrComputerID) - (int)_securityOffset;
			computerId = Marshal.PtrToStringAnsi(ptrComputerID);
			NSLFree(ptrComputerID);
			return retVal;
		}

		/// <summary>
		/// The native side writes licenseStatus through an out parameter, so whatever the caller
		/// passed in is discarded.
		/// </summary>
		internal int GetLicenseStatus(ref int licenseStatus)
		{
			return NSLGetLicenseStatus(out licenseStatus) - (int)_securityOffset;
		}

		/// <summary>
		/// An empty or null license code is sent as null. The native status written into the local
		/// licenseStatus is dropped, and only the offset-adjusted return code reaches the caller.
		/// </summary>
		internal int GetLicense(string licenseCode, string registrationData)
		{
			int licenseStatus = 0;
			return NSLGetLicense(string.IsNullOrEmpty(licenseCode) ? null : licenseCode, ref licenseStatus, registrationData) - (int)_securityOffset;
		}

		/// <summary>
		/// The status the library writes back is kept only in a local and not returned.
		/// </summary>
		internal int ReturnLicense(string licenseCode)
		{
			int status = 0;
			return NSLReturnLicense(licenseCode, ref status) - (int)_securityOffset;
		}

		/// <summary>
		/// The native call receives featureStatus by ref and may update it. Only the return code
		/// has the offset removed.
		/// </summary>
		internal int GetFeatureStatus(string featureName, ref int featureStatus)
		{
			return NSLGetFeatureStatus(featureName, ref featureStatus) - (int)_securityOffset;
		}
		/// <summary>
		/// The library returns two numbers, but only the seconds value is passed back. The second
		/// one is written into a local and discarded.
		/// </summary>
		internal int GetTrialExpirySecs(ref int seconds)
		{
			int useless = 0;
			return NSLGetTrialExpSec(ref seconds, ref useless) - (int)_securityOffset;
		}

		/// <summary>
		/// Follows the same pattern as the other date getters: compute the adjusted code, copy the
		/// ANSI string, then free the native buffer with NSLFree.
		/// </summary>
		internal int GetTrialExpiryDate(ref string trialExpiryDate)
		{
			IntPtr ptrTrialExpDT;
			int retVal = NSLGetTrialExpDate(out ptrTrialExpDT) - (int)_securityOffset;
			trialExpiryDate = Marshal.PtrToStringAnsi(ptrTrialExpDT);
			NSLFree(ptrTrialExpDT);
			return retVal;
		}

		/// <summary>
		/// Uses uint throughout to match NSLGetSubExpSec. The second native output is discarded as
		/// in the other seconds getters.
		/// </summary>
		internal int GetSubscriptionExpirySecs(ref uint seconds)
		{
			uint useless = 0;
			return NSLGetSubExpSec(ref seconds, ref useless) - (int)_securityOffset;
		}

		/// <summary>
		/// Subscription counterpart of GetTrialExpiryDate, using the same copy-then-free order.
		/// </summary>
		internal int GetSubscriptionExpiryDate(ref string subscriptionExpiryDate)
		{
			IntPtr ptrSubscriptionExpDT;
			int retVal = NSLGetSubExpDate(out ptrSubscriptionExpDT) - (int)_securityOffset;
			subscriptionExpiryDate = Marshal.PtrToStringAnsi(ptrSubscriptionExpDT);
			NSLFree(ptrSubscriptionExpDT);
			return retVal;
		}

		/// <summary>
		/// Returns the lease seconds and discards the second native output.
		/// </summary>
		internal int GetLeaseExpirySecs(ref int seconds)
		{
			int useless = 0;
			return NSLGetLeaseExpSec(ref seconds, ref useless) - (int)_securityOffset;
		}

		/// <summary>
		/// Lease counterpart of the date getters. The string is read before NSLFree runs.
		/// </summary>
		internal int GetLeaseExpiryDate(ref string leaseExpiryDate)
		{
			IntPtr ptrLeaseExpDT;
			int retVal = NSLGetLeaseExpDate(out ptrLeaseExpDT) - (int)_securityOffset;
			leaseExpiryDate = Marshal.PtrToStringAnsi(ptrLeaseExpDT);
			NSLFree(ptrLeaseExpDT);
			return retVal;
		}

		/// <summary>
		/// Returns the maintenance seconds and discards the second native output.
		/// </summary>
		internal int GetMaintenanceExpirySecs(ref int seconds)
		{
			int useless = 0;
			return NSLGetMaintExpSec(ref seconds, ref useless) - (int)_securityOffset;
		}

		/// <summary>
		/// Maintenance counterpart of the date getters, with the same copy-then-free order.
		/// </summary>
		internal int GetMaintenanceExpiryDate(ref string maintenanceExpiryDate)
		{
			IntPtr ptrMaintenanceExpDT;
			int retVal = NSLGetMaintExpDate(out ptrMaintenanceExpDT) - (int)_securityOffset;
			maintenanceExpiryDate = Marshal.PtrToStringAnsi(ptrMaintenanceExpDT);
			NSLFree(ptrMaintenanceExpDT);
			return retVal;
		}

		/// <summary>
		/// Looks up a named field through NSLGetUDFValue. It copies the text into fieldValue and
		/// frees the native buffer.
		/// </summary>
		internal int GetAAFieldValue(string fieldname, ref string fieldValue)
		{
			IntPtr aaPtr;
			int retVal = NSLGetUDFValue(fieldname, out aaPtr) - (int)_securityOffset;
			fieldValue = Marshal.PtrToStringAnsi(aaPtr);
			NSLFree(aaPtr);
			return retVal;
		}

		/// <summary>
		/// Passes 0 for both timeouts and returns the offset-adjusted result.
		/// </summary>
		internal int NSLTestInternetConnection()
		{
			return NSLTestConnection2(0, 0) - (int)_securityOffset;
		}

		/// <summary>
		/// The wrapper takes licenseCode first, but the native function takes featureName first.
		/// The arguments are swapped here on purpose to match, so keep that in mind when editing
		/// either signature.
		/// </summary>
		internal int CheckinFloatingFeature(string licenseCode, string featureName)
		{
			return NSLReturnFeature(featureName, licenseCode) - (int)_securityOffset;
		}

		/* This method is used in 0.15 as a check out, but later it is a use and release. */
		internal int CheckFloatingFeature(string featureName, ref int featureStatus)
		{
			// Makes the same native call as GetFeatureStatus, with identical offset handling.
			return NSLGetFeatureStatus(featureName, ref featureStatus) - (int)_securityOffset;
		}

		/// <summary>
		/// Swaps the argument order the same way as CheckinFloatingFeature. featureStatus sits
		/// between the two strings in the native call.
		/// </summary>
		internal int CheckoutFloatingFeature(string licenseCode, string featureName, ref int featureStatus)
		{
			return NSLCheckoutFeature(featureName, ref featureStatus, licenseCode) - (int)_securityOffset;
		}

		/// <summary>
		/// Requests a deactivation certificate for licenseCode. The certificate text is copied out
		/// before the native buffer is freed.
		/// </summary>
		internal int GetDeactivationCert(string licenseCode, ref string certificate)
		{
			IntPtr ptrCertificate;
			int retVal = NSLGetDeactivationCertReq(licenseCode, out ptrCertificate) - (int)_securityOffset;
			certificate = Marshal.PtrToStringAnsi(ptrCertificate);
			NSLFree(ptrCertificate);
			return retVal;
		}

		/// <summary>
		/// Static, so no offset is applied and the raw native code is returned. It uses the same
		/// copy-then-free order as the instance getters.
		/// </summary>
		internal static int GetErrorMessage(int errorCode, ref string errorMessage)
		{
			IntPtr ptrErrorMessage;
			int retVal = NalpGetErrorMsg(errorCode, out ptrErrorMessage);
			errorMessage = Marshal.PtrToStringAnsi(ptrErrorMessage);
			NSLFree(ptrErrorMessage);
			return retVal;
		}

		internal int SetCredentials(string username, string password)
		{
			// Sends no callback and no extra data: a null delegate, size 0 and IntPtr.Zero.
			return StdCall(() => NSLSetCredentials(username, password, null, 0, IntPtr.Zero));
		}

		internal int ClearCredentials()
		{
			// Passes the import as a method group. StdCall invokes it and applies the offset.
			return StdCall(NSLClearCredentials);
		}

		internal int CheckCredentials()
		{
			return StdCall(NSLCheckCredentials);
		}

		/// <summary>
		/// Runs the native call and subtracts the offset. For example, with an offset of 0 a raw 5
		/// stays 5, and with an offset of 5 a raw 5 becomes 0.
		/// </summary>
		private int StdCall(Func<int> func)
		{
			int retVal = func() - (int)_securityOffset;
			return retVal;
		}

		/// <summary>
		/// Returns the value produced by the lambda. Init uses it for each of its numeric
		/// constants.
		/// </summary>
		private static int GetInt(Func<int> source)
		{
			return source();
		}
	}
}
