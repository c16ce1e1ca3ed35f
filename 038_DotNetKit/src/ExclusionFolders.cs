/*
 * Holds one folder name wrapped in backslashes, suited to substring checks on Windows paths.
 */
namespace DotNetKit
{
	public static class ExclusionFolders
	{
		public const string Features = "\\Features\\";
	}
}
