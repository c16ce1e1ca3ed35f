/*
 * Names three deployment tiers as an enum: production, staging and development.
 */
namespace DotNetKit.Env
{
	public enum AtcEnvironment { PRODUCTION, STAGING, DEVELOPMENT }
}
