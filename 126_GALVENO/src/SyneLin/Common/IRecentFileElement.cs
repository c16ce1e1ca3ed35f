/*
 * Declares a recent-file entry with a readable and writable file name.
 */
namespace SyneLin.Common
{
	public interface IRecentFileElement
	{
		string FileName { get; set; }
	}
}
