namespace DotNetKit
{
	/// <summary>
	/// represents a Tekla product build version type
	/// </summary>
	/// <value>
	/// 1 DAILY
	/// 2 BETA
	/// 3 TEST PACKAGE
	/// 4 RC
	/// </value>
	public enum TsBuildVersionType { INVALID = 0, DAILY = 1, BETA_VERSION = 2, TESTPACKAGE_VERSION = 3, RC_SP_FINAL_VERSION = 4 };
}
