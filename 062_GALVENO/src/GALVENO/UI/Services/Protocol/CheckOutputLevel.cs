/*
 * Chooses how much protocol check output to produce: detailed or brief.
 */
namespace GALVENO.UI.Services.Protocol
{
	public enum CheckOutputLevel
	{
		Detail,
		Brief
	}
}
