namespace GALVENO.UI.Services.Concrete.Results
{
	/// <summary>
	/// Kind of concrete check result a results scene shows (the member and connection checks by
	/// default).
	/// </summary>
	public enum CheckResultInx
	{
		MemberConnection,
	}
}
