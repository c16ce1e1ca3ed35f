/*
 * Supplies file contents as lines, either from a preset source or from a given path.
 */
namespace DotNetKit
{
	public interface IFileReader
	{
		string[] Lines();
		string[] Lines(string filePath);
	}
}
